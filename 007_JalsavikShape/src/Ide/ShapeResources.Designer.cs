namespace Jalsavik.Shape.Ide {
    /// <summary>The images of ShapeResources.resx (strongly typed).</summary>
    internal class ShapeResources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Jalsavik.Shape.Ide.ShapeResources", typeof(ShapeResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap CustomActions32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CustomActions32"); }
        }

        internal static global::System.Drawing.Bitmap Drive16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Drive16"); }
        }

        internal static global::System.Drawing.Bitmap Environment32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Environment32"); }
        }

        internal static global::System.Drawing.Bitmap Features32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Features32"); }
        }

        internal static global::System.Drawing.Bitmap FileTypes32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FileTypes32"); }
        }

        internal static global::System.Drawing.Bitmap Filter16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Filter16"); }
        }

        internal static global::System.Drawing.Bitmap FlagOrange16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FlagOrange16"); }
        }

        internal static global::System.Drawing.Bitmap FolderAdd32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FolderAdd32"); }
        }

        internal static global::System.Drawing.Bitmap Language32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Language32"); }
        }

        internal static global::System.Drawing.Bitmap Logging32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Logging32"); }
        }

        internal static global::System.Drawing.Bitmap Modify24 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Modify24"); }
        }

        internal static global::System.Drawing.Bitmap MsiExec16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MsiExec16"); }
        }

        internal static global::System.Drawing.Bitmap MsiExec32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MsiExec32"); }
        }

        internal static global::System.Drawing.Bitmap NoResource72 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NoResource72"); }
        }

        internal static global::System.Drawing.Bitmap Prerequisites32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Prerequisites32"); }
        }

        internal static global::System.Drawing.Bitmap ProductInfo32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ProductInfo32"); }
        }

        internal static global::System.Drawing.Bitmap RegDword16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("RegDword16"); }
        }

        internal static global::System.Drawing.Bitmap RegText16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("RegText16"); }
        }

        internal static global::System.Drawing.Bitmap Sequence32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Sequence32"); }
        }

        internal static global::System.Drawing.Bitmap ServiceAdd24 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ServiceAdd24"); }
        }

        internal static global::System.Drawing.Bitmap Software32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Software32"); }
        }

        internal static global::System.Drawing.Bitmap Versions32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Versions32"); }
        }
    }
}
