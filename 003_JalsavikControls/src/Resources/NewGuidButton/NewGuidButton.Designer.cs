namespace Jalsavik.Controls.Resources.NewGuidButton {
    /// <summary>
    /// Strongly typed access to the images of NewGuidButton.resx (manifest name Jalsavik.Controls.Resources.NewGuidButton.NewGuidButton).
    /// </summary>
    internal static class NewGuidButton {
        private static System.Resources.ResourceManager _resourceManager;

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (_resourceManager == null)
                    _resourceManager = new System.Resources.ResourceManager("Jalsavik.Controls.Resources.NewGuidButton.NewGuidButton", typeof(NewGuidButton).Assembly);
                return _resourceManager;
            }
        }

        internal static System.Drawing.Bitmap New { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("New"); } }
    }
}
