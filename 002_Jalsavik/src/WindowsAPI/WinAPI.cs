using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Jalsavik.WindowsAPI
{
    /// <summary>The Windows API declarations that the libraries call (user32, shell32, kernel32).</summary>
    public static class WinAPI
    {
        public static readonly IntPtr TRUE = new IntPtr(1);
        public static readonly IntPtr FALSE = IntPtr.Zero;
        public static readonly IntPtr NULL = IntPtr.Zero;

        public enum Messages : int
        {
            WM_ACTIVATEAPP = 0x1C,
            WM_WINDOWPOSCHANGING = 0x46,
            WM_NCACTIVATE = 0x86,
            WM_NCLBUTTONDOWN = 0xA1,
            WM_NCRBUTTONDOWN = 0xA4,
            WM_NCMBUTTONDOWN = 0xA7,
            WM_KEYDOWN = 0x100,
            WM_LBUTTONDOWN = 0x201,
            WM_RBUTTONDOWN = 0x204,
            WM_MBUTTONDOWN = 0x207
        }

        public enum MapVirtualKeyType : uint
        {
            VKeyToScancode = 0,
            ScancodeToVKey = 1,
            ScancodeToVKeyEx = 3
        }

        public enum ShowWindowStyles : int
        {
            SW_SHOWNA = 8
        }

        [Flags]
        public enum SHGetFileInfoFlags : uint
        {
            SHGFI_SMALLICON = 0x1,
            SHGFI_USEFILEATTRIBUTES = 0x10,
            SHGFI_ICON = 0x100,
            SHGFI_TYPENAME = 0x400
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public uint flags;

            public static WINDOWPOS FromPtr(IntPtr ptr)
            {
                return (WINDOWPOS)Marshal.PtrToStructure(ptr, typeof(WINDOWPOS));
            }
        }

        public delegate IntPtr EnumWindowsProc(IntPtr hWnd, int lParam);

        [DllImport("user32.dll")]
        public static extern bool EnumWindows(EnumWindowsProc callback, int lParam);

        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern uint ExtractIconEx(string file, int index, IntPtr[] largeIcons, IntPtr[] smallIcons, uint icons);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetKeyNameText(int lParam, StringBuilder buffer, int size);

        [DllImport("user32.dll")]
        public static extern uint MapVirtualKey(uint code, MapVirtualKeyType mapType);

        [DllImport("user32.dll")]
        public static extern int GetDialogBaseUnits();

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string path, uint fileAttributes, ref SHFILEINFO fileInfo, int fileInfoSize, SHGetFileInfoFlags flags);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, ShowWindowStyles cmdShow);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, Messages msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool PrintWindow(IntPtr hWnd, IntPtr hdc, uint flags);

        [DllImport("kernel32.dll")]
        public static extern IntPtr GetConsoleWindow();
    }
}
