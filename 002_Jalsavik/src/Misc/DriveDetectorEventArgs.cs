/*
 * Event data: a drive string that starts empty, and Cancel and HookQueryRemove flags that start
 * false.
 */
using System;
using System.Windows.Forms;

namespace Jalsavik.Misc
{
    public class DriveDetectorEventArgs : EventArgs
    {
        public bool Cancel;
        public string Drive;
        public bool HookQueryRemove;

        public DriveDetectorEventArgs()
        {
            Cancel = false;
            Drive = "";
            HookQueryRemove = false;
        }
    }
}
