namespace Jalsavik.Controls.Resources.SizeGrip {
    /// <summary>
    /// Strongly typed access to the images of SizeGrip.resx (manifest name Jalsavik.Controls.Resources.SizeGrip.SizeGrip).
    /// </summary>
    internal static class SizeGrip {
        private static System.Resources.ResourceManager _resourceManager;

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (_resourceManager == null)
                    _resourceManager = new System.Resources.ResourceManager("Jalsavik.Controls.Resources.SizeGrip.SizeGrip", typeof(SizeGrip).Assembly);
                return _resourceManager;
            }
        }

        internal static System.Drawing.Bitmap VSizeGrip { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VSizeGrip"); } }
        internal static System.Drawing.Bitmap ControlGripHolesWE { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ControlGripHolesWE"); } }
    }
}
