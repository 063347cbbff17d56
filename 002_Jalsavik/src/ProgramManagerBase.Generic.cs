namespace Jalsavik
{
    /// <summary>
    /// Base class for all Windows.Forms ProgramManagers. Used for central program startup and shutdown and -flow control.
    /// </summary>
    /// <typeparam name="PROGRAMMANAGER">The class that derives from ProgramManagerBase&lt;PROGRAMMANAGER&gt;. Typical self-referencing pattern.</typeparam>
    public abstract class ProgramManagerBase<PROGRAMMANAGER> : ProgramManagerBase
        where PROGRAMMANAGER : ProgramManagerBase<PROGRAMMANAGER>, new()
    {
        public static new PROGRAMMANAGER Get
        {
            get
            {
                // The cast holds because RunMain on this class only ever registers an instance of
                // PROGRAMMANAGER.
                return (PROGRAMMANAGER)ProgramManagerBase.Get;
            }
        }

        protected static void RunMain()
        {
            ProgramManagerBase.RunMain<PROGRAMMANAGER>();
        }
    }
}
