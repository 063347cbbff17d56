namespace Jalsavik.Controls.Resources.TreeViewTriState {
    /// <summary>
    /// Strongly typed access to the images of TreeViewTriState.resx (manifest name Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState).
    /// </summary>
    internal static class TreeViewTriState {
        private static System.Resources.ResourceManager _resourceManager;

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (_resourceManager == null)
                    _resourceManager = new System.Resources.ResourceManager("Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState", typeof(TreeViewTriState).Assembly);
                return _resourceManager;
            }
        }

        internal static System.Drawing.Bitmap UncheckedNormal { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("UncheckedNormal"); } }
        internal static System.Drawing.Bitmap CheckedNormal { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CheckedNormal"); } }
        internal static System.Drawing.Bitmap MixedNormal { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MixedNormal"); } }
        internal static System.Drawing.Bitmap UncheckedHot { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("UncheckedHot"); } }
        internal static System.Drawing.Bitmap CheckedHot { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CheckedHot"); } }
        internal static System.Drawing.Bitmap MixedHot { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MixedHot"); } }
        internal static System.Drawing.Bitmap UncheckedPressed { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("UncheckedPressed"); } }
        internal static System.Drawing.Bitmap CheckedPressed { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CheckedPressed"); } }
        internal static System.Drawing.Bitmap MixedPressed { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MixedPressed"); } }
        internal static System.Drawing.Bitmap UncheckedDisabled { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("UncheckedDisabled"); } }
        internal static System.Drawing.Bitmap CheckedDisabled { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CheckedDisabled"); } }
        internal static System.Drawing.Bitmap MixedDisabled { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MixedDisabled"); } }
    }
}
