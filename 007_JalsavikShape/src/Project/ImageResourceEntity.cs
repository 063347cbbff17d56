using System.Drawing;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// An image or icon resource.
	/// </summary>
	internal class ImageResourceEntity : ResourceEntityBase {
		public ImageResourceEntity(SerializationContext sc, EntityBase parent)
			: base(sc, parent) {
		}

		public override string ResourceFileExtensionFilter {
			get { return "Images (*.ico;*.bmp;*.png;*.jpg;*.gif)|*.ico;*.bmp;*.png;*.jpg;*.gif|All files (*.*)|*.*"; }
		}

		/// <summary>
		/// The image for a preview; Size.Empty keeps its own size.
		/// </summary>
		public Image GetPreviewImage(Size size) {
			return GetResourceAsImage(size);
		}

		/// <summary>
		/// The resource as an image of the given size (an icon picks its best-fitting entry), or
		/// its own size for Size.Empty; null when there is no data or it is no image.
		/// </summary>
		public Image GetResourceAsImage(Size size) {
			try {
				using (System.IO.Stream s = GetResourceData()) {
					if (s.Length == 0)
						return null;
					try {
						Icon icon = size.IsEmpty ? new Icon(s) : new Icon(s, size);
						return icon.ToBitmap();
					} catch (System.Exception) {
						s.Position = 0;
					}
					Image img = Image.FromStream(s);
					return size.IsEmpty ? new Bitmap(img) : new Bitmap(img, size);
				}
			} catch (System.Exception) {
				return null;
			}
		}
	}
}
