namespace Jalsavik.Controls.Resources.IyPanel {
    /// <summary>
    /// Strongly typed access to the images of PanelResources.resx (manifest name Jalsavik.Controls.Resources.IyPanel.PanelResources).
    /// </summary>
    internal static class PanelResources {
        private static System.Resources.ResourceManager _resourceManager;

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (_resourceManager == null)
                    _resourceManager = new System.Resources.ResourceManager("Jalsavik.Controls.Resources.IyPanel.PanelResources", typeof(PanelResources).Assembly);
                return _resourceManager;
            }
        }

        internal static System.Drawing.Bitmap Collapse { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Collapse"); } }
        internal static System.Drawing.Bitmap Expand { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Expand"); } }
        internal static System.Drawing.Bitmap Plus { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Plus"); } }
    }
}
