namespace Jalsavik.Shape.Properties {
    /// <summary>The images of Resources.resx (strongly typed).</summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Jalsavik.Shape.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Add16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Add16"); }
        }

        internal static global::System.Drawing.Bitmap Remove16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Remove16"); }
        }

        internal static global::System.Drawing.Bitmap Remove24 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Remove24"); }
        }

        internal static global::System.Drawing.Bitmap Add24 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Add24"); }
        }

        internal static global::System.Drawing.Bitmap Folder16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Folder16"); }
        }

        internal static global::System.Drawing.Bitmap Ok24 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Ok24"); }
        }

        internal static global::System.Drawing.Bitmap Folder32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Folder32"); }
        }

        internal static global::System.Drawing.Bitmap Update32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Update32"); }
        }

        internal static global::System.Drawing.Bitmap Star16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Star16"); }
        }

        internal static global::System.Drawing.Bitmap License24 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("License24"); }
        }

        internal static global::System.Drawing.Bitmap Help16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Help16"); }
        }

        internal static global::System.Drawing.Bitmap Help24 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Help24"); }
        }

        internal static global::System.Drawing.Bitmap JalsavikLogo24 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("JalsavikLogo24"); }
        }

        internal static global::System.Drawing.Bitmap JalsavikLogo64 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("JalsavikLogo64"); }
        }

        internal static global::System.Drawing.Bitmap Cancel16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cancel16"); }
        }
    }
}
