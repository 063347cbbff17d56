namespace Jalsavik.Controls.Resources.DataGrid {
    /// <summary>
    /// Strongly typed access to the images of DataGridResources.resx (manifest name Jalsavik.Controls.Resources.DataGrid.DataGridResources).
    /// </summary>
    internal static class DataGridResources {
        private static System.Resources.ResourceManager _resourceManager;

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (_resourceManager == null)
                    _resourceManager = new System.Resources.ResourceManager("Jalsavik.Controls.Resources.DataGrid.DataGridResources", typeof(DataGridResources).Assembly);
                return _resourceManager;
            }
        }

        internal static System.Drawing.Bitmap None { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("None"); } }
        internal static System.Drawing.Bitmap Move { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Move"); } }
        internal static System.Drawing.Bitmap MoveUpOnly { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveUpOnly"); } }
        internal static System.Drawing.Bitmap MoveDownOnly { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveDownOnly"); } }
        internal static System.Drawing.Bitmap Remove { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Remove"); } }
    }
}
