/*
 * Wraps Win32 shell, keyboard, icon and window calls in small static helpers that turn raw handles
 * and packed values into .NET types. Each icon helper clones the native icon into a managed Icon
 * and then destroys the native handle, so callers own only the managed copy. SystemIcons builds on
 * Icons.ExtractSmallIcon and caches each shell32 icon in a static field on first access.
 * EnumWindows collects handles through a callback into a list made per call, Keyboard converts
 * between virtual keys and scan codes, and Measure converts between dialog units and pixels from
 * the system dialog base units.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Jalsavik.WindowsAPI
{
    public static class WinAPIHelper
    {
        #region SetJumpListInformation
        /// <summary>
        /// These values tell SHAddToRecentDocs how to read pv; SHARD_PATHW is the form that matches
        /// the LPWStr marshalling of the declaration below.
        /// </summary>
        public enum ShellAddRecentDocs
        {
            SHARD_PIDL = 1,
            SHARD_PATHA = 2,
            SHARD_PATHW = 3,
        }
        [DllImport("shell32.dll", EntryPoint = "SHAddToRecentDocs")]
        public static extern void SHAddToRecentDocs(uint uFlags, [MarshalAs(UnmanagedType.LPWStr)] string pv);

        /// <summary>
        /// Sends path as a UTF-16 string, which agrees with the SHARD_PATHW flag and the LPWStr
        /// marshalling.
        /// </summary>
        public static void AddToShellRecentList(string path)
        {
            SHAddToRecentDocs((uint)ShellAddRecentDocs.SHARD_PATHW, path);
        }
        #endregion

        #region EnumWindows
        /// <summary>
        /// EnumTopLevelWindows makes a new instance per call, so the collected list starts empty
        /// and is never shared between calls.
        /// </summary>
        public class EnumWindows
        {
            private List<IntPtr> _windowsList = new List<IntPtr>();

            private void _GetTopLevelWindows()
            {
                WinAPI.EnumWindows(_EnumWindowsProc, 0);
            }
            /// <summary>
            /// Called once per top-level window during enumeration; returning TRUE asks EnumWindows
            /// to continue, so every window is added.
            /// </summary>
            private IntPtr _EnumWindowsProc(IntPtr hWnd, int lParam)
            {
                _windowsList.Add(hWnd);
                return WinAPI.TRUE;
            }

            public static List<IntPtr> EnumTopLevelWindows()
            {
                EnumWindows enumWnd = new EnumWindows();
                enumWnd._GetTopLevelWindows();
                return enumWnd._windowsList;
            }
        }
        #endregion

        #region Icons
        public static class Icons
        {
            /// <summary>
            /// Icon.FromHandle does not take ownership of the handle, so the clone is what survives
            /// DestroyIcon freeing the native icon; a zero handle yields null instead of an
            /// exception.
            /// </summary>
            public static Icon ConvertIntPtrToIcon(IntPtr pIcon)
            {
                if (pIcon == IntPtr.Zero)
                    return null;

                Icon result = (Icon)(Icon.FromHandle(pIcon).Clone());
                WinAPI.DestroyIcon(pIcon);
                return result;
            }

            /// <summary>
            /// Only one small icon is requested; the large-icon slot gets a throwaway array. If
            /// nothing is extracted the slot stays zero and the result is null.
            /// </summary>
            public static Icon ExtractSmallIcon(string filePath, int iconIndex)
            {
                IntPtr[] pIcon = new IntPtr[1];
                WinAPI.ExtractIconEx(filePath, iconIndex, new IntPtr[] { System.IntPtr.Zero }, pIcon, 1);
                return ConvertIntPtrToIcon(pIcon[0]);
            }
            public static Icon ExtractLargeIcon(string filePath, int iconIndex)
            {
                IntPtr[] pIcon = new IntPtr[1];
                WinAPI.ExtractIconEx(filePath, iconIndex, pIcon, new IntPtr[] { System.IntPtr.Zero }, 1);
                return ConvertIntPtrToIcon(pIcon[0]);
            }
        }
        #endregion

        #region Keyboard
        public static class Keyboard
        {
            /// <summary>
            /// GetKeyNameText expects the scan code in bits 16 to 23 of its argument, e.g. scan
            /// code 0x1E becomes 0x1E0000. "?" is returned when the key has no scan code or the
            /// call yields no text.
            /// </summary>
            public static String GetKeyName(Keys key)
            {
                StringBuilder sb = new StringBuilder(1024);
                int scancode = MapKeyToScancode(key);
                if (scancode == 0)
                    return "?";
                if (WinAPI.GetKeyNameText(scancode << 16, sb, sb.Capacity) == 0)
                    return "?";
                return sb.ToString();
            }

            /// <summary>
            /// distinguishExtended picks the extended mapping variant, which can tell left and
            /// right versions of keys apart.
            /// </summary>
            public static Keys MapScancodeToKey(int scancode, bool distinguishExtended)
            {
                return (Keys)WinAPI.MapVirtualKey((uint)scancode, (distinguishExtended == true ? WinAPI.MapVirtualKeyType.ScancodeToVKeyEx : WinAPI.MapVirtualKeyType.ScancodeToVKey));
            }

            public static int MapKeyToScancode(Keys key)
            {
                return (int)WinAPI.MapVirtualKey((uint)key, WinAPI.MapVirtualKeyType.VKeyToScancode);
            }
        }
        #endregion

        #region Measure
        public static class Measure
        {
            public static Point DialogUnitsToPixels(Point dialogUnits)
            {
                // The result packs the horizontal base unit in the low word and the vertical one
                // in the high word.
                long dlgBaseUnit = WinAPI.GetDialogBaseUnits();
                int baseUnitX = (int)(dlgBaseUnit & 0xFFFF);
                int baseUnitY = (int)((dlgBaseUnit >> 16) & 0xFFFF);

                // Sizes are Windows Installer units, not Win32 dialog units: one horizontal base
                // unit spans 6 of them and one vertical unit spans 12; for base units 8x16, 100x50
                // installer units become 133x67 pixels.
                int px = (int)Math.Round(((double)dialogUnits.X * (double)baseUnitX) / 6.0);
                int py = (int)Math.Round(((double)dialogUnits.Y * (double)baseUnitY) / 12.0);

                return new Point(px, py);
            }
            /// <summary>
            /// Converts through Point, so width is treated as X and height as Y.
            /// </summary>
            public static Size DialogUnitsToPixels(Size dialogUnits)
            {
                return (Size)DialogUnitsToPixels((Point)dialogUnits);
            }

            public static Point PixelToDialogUnits(Point pixels)
            {
                long dlgBaseUnit = WinAPI.GetDialogBaseUnits();
                int baseUnitX = (int)(dlgBaseUnit & 0xFFFF);
                int baseUnitY = (int)((dlgBaseUnit >> 16) & 0xFFFF);

                // Inverse of DialogUnitsToPixels with the same 6 and 12 divisors; with base units
                // 8x16, 133x67 pixels give 99.75 and 50.25, rounded to 100x50. Because both
                // directions round, a round trip can be off by one unit.
                int dx = (int)Math.Round(((double)pixels.X * 6) / (double)baseUnitX);
                int dy = (int)Math.Round(((double)pixels.Y * 12) / (double)baseUnitY);

                return new Point(dx, dy);
            }
            public static Size PixelToDialogUnits(Size pixels)
            {
                return (Size)PixelToDialogUnits((Point)pixels);
            }
        }

        #endregion

        #region MIMEType
        public static class SHFileInfo
        {
            /// <summary>
            /// Asks the shell for the small icon of an existing path; when that returns zero it
            /// falls back to GetVirtualFileIcon.
            /// </summary>
            public static Icon GetFileIcon(string fileName)
            {
                WinAPI.SHFILEINFO shinfo = new WinAPI.SHFILEINFO();
                IntPtr hImgSmall = WinAPI.SHGetFileInfo(fileName, 0, ref shinfo, Marshal.SizeOf(shinfo), WinAPI.SHGetFileInfoFlags.SHGFI_ICON | WinAPI.SHGetFileInfoFlags.SHGFI_SMALLICON);
                if (hImgSmall == System.IntPtr.Zero)
                    return GetVirtualFileIcon(fileName);

                Icon returnedIcon = (Icon)(Icon.FromHandle(shinfo.hIcon).Clone()); //because resizing the icon breaks the returned handle, see http://msdn.microsoft.com/en-us/library/windows/desktop/bb762179%28v=vs.85%29.aspx
                WinAPI.DestroyIcon(shinfo.hIcon); //cleanup
                return returnedIcon;
            }

            public static Icon GetVirtualFileIcon(string fileName)
            {
                WinAPI.SHFILEINFO shinfo = new WinAPI.SHFILEINFO();
                // SHGFI_USEFILEATTRIBUTES lets the shell answer from the name and extension alone,
                // so paths that do not exist still get a type icon; null is returned only if this
                // also fails.
                IntPtr hImgSmall = WinAPI.SHGetFileInfo(fileName, 0, ref shinfo, Marshal.SizeOf(shinfo), WinAPI.SHGetFileInfoFlags.SHGFI_ICON | WinAPI.SHGetFileInfoFlags.SHGFI_SMALLICON | WinAPI.SHGetFileInfoFlags.SHGFI_USEFILEATTRIBUTES);
                if (hImgSmall == System.IntPtr.Zero)
                    return null;

                Icon returnedIcon = (Icon)(Icon.FromHandle(shinfo.hIcon).Clone()); //because resizing the icon breaks the returned handle, see http://msdn.microsoft.com/en-us/library/windows/desktop/bb762179%28v=vs.85%29.aspx
                WinAPI.DestroyIcon(shinfo.hIcon); //cleanup
                return returnedIcon;
            }

            /// <summary>
            /// Returns the shell's type name for the file, or null when SHGetFileInfo returns zero.
            /// </summary>
            public static string GetFileTypeDescription(string fileName)
            {
                WinAPI.SHFILEINFO shinfo = new WinAPI.SHFILEINFO();
                IntPtr hImgSmall = WinAPI.SHGetFileInfo(fileName, 0, ref shinfo, Marshal.SizeOf(shinfo), WinAPI.SHGetFileInfoFlags.SHGFI_TYPENAME);
                if (hImgSmall == System.IntPtr.Zero)
                    return null;

                return shinfo.szTypeName;
            }
        }
        #endregion

        #region Standard System Icons
        public static class SystemIcons
        {
            /// <summary>
            /// Each cache field stays null until its property is first read.
            /// </summary>
            static System.Drawing.Icon _unknownFileIcon = null;
            static System.Drawing.Icon _desktopIcon = null;
            static System.Drawing.Icon _folderIcon = null;
            static System.Drawing.Icon _openFolderIcon = null;
            static System.Drawing.Icon _myComputerIcon = null;
            static System.Drawing.Icon _forbiddenIcon = null;
            static System.Drawing.Icon _myDocumentsIcon = null;
            static System.Drawing.Icon _inetshortcutIcon = null;

            /// <summary>
            /// Extracts only when the cached field is null and stores the result through ref; if
            /// extraction returns null the field stays null and the next read tries again.
            /// </summary>
            private static System.Drawing.Icon ExtractShellIcon(ref System.Drawing.Icon icon, int iconIndex)
            {
                if (icon == null)
                    icon = Jalsavik.WindowsAPI.WinAPIHelper.Icons.ExtractSmallIcon(System.Environment.SystemDirectory + "\\shell32.dll", iconIndex);
                return icon;
            }

            /// <summary>
            /// 16x16
            /// </summary>
            public static System.Drawing.Icon UnknownFile { get { return ExtractShellIcon(ref _unknownFileIcon, 0); } }

            /// <summary>
            /// 16x16
            /// </summary>
            public static System.Drawing.Icon Desktop { get { return ExtractShellIcon(ref _desktopIcon, 34); } }

            /// <summary>
            /// 16x16
            /// </summary>
            public static System.Drawing.Icon Folder { get { return ExtractShellIcon(ref _folderIcon, 3); } }

            /// <summary>
            /// 16x16
            /// </summary>
            public static System.Drawing.Icon OpenFolder { get { return ExtractShellIcon(ref _openFolderIcon, 4); } }

            /// <summary>
            /// 16x16
            /// </summary>
            public static System.Drawing.Icon MyComputer { get { return ExtractShellIcon(ref _myComputerIcon, 15); } }

            /// <summary>
            /// 16x16
            /// </summary>
            public static System.Drawing.Icon Forbidden { get { return ExtractShellIcon(ref _forbiddenIcon, 109); } }

            /// <summary>
            /// 16x16
            /// </summary>
            public static System.Drawing.Icon MyDocuments { get { return ExtractShellIcon(ref _myDocumentsIcon, 126); } }

            /// <summary>
            /// 16x16
            /// </summary>
            public static System.Drawing.Icon InternetShortcutIcon { get { return ExtractShellIcon(ref _inetshortcutIcon, 13); } }
        }
        #endregion

        #region SetFocus
        public static class Windows
        {
            /// <summary>
            /// SW_SHOWNA shows the window in its current state without activating it, so keyboard
            /// focus stays with the current window.
            /// </summary>
            public static void ShowWindowButDontActivate(IWin32Window window)
            {
                WinAPI.ShowWindow(window.Handle, WinAPI.ShowWindowStyles.SW_SHOWNA);
            }
        }
        #endregion
    }
}
