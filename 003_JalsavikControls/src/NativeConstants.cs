namespace Jalsavik.Controls
{
    /// <summary>
    /// Win32 constants used by the controls.
    /// </summary>
    internal static class NativeConstants
    {
        /// <summary>
        /// Window class style that gives a window a drop shadow (Windows XP and later).
        /// </summary>
        public const int CS_DROPSHADOW = 0x00020000;
    }
}
