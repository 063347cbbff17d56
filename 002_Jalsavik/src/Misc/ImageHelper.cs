/*
 * Creates new 32-bit ARGB bitmaps from a source image by drawing the source onto a fresh canvas
 * through a Graphics object, sometimes with an ImageAttributes colour transform. Every method
 * returns a new Image and leaves the source unchanged. The grayscale colour matrix is built once
 * and cached in a static field, which GetGrayscaleImageAttributes and MakeGrayscale then reuse.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Jalsavik.Misc
{
	public static class ImageHelper
	{
		/// <summary>
		/// Holds the grayscale matrix once GrayscaleColorMatrix has been read for the first time.
		/// Every later caller gets this same instance.
		/// </summary>
		static ColorMatrix _grayscalColorMatrix = null;

		public static Image Resize(Image image, Size newSize)
		{
			return Resize(image, newSize, ImageResizeInterpolationMode.Bicubic);
		}

		/// <summary>
		/// Always stretches the whole image to newSize. This switch has no default case, so any
		/// other mode keeps the Graphics object's default interpolation instead of throwing.
		/// </summary>
		public static Image Resize(Image image, Size newSize, ImageResizeInterpolationMode interpolationMode)
		{
			Image result = new Bitmap(newSize.Width, newSize.Height, PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(result);

			switch (interpolationMode)
			{
				case ImageResizeInterpolationMode.NearestNeighbor:
					g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
					break;
				case ImageResizeInterpolationMode.Bicubic:
					g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
					break;
			}

			g.FillRectangle(Brushes.Transparent, 0, 0, result.Width, result.Height);
			g.DrawImage(image, 0, 0, newSize.Width, newSize.Height);

			g.Dispose();

			return result;
		}

		/// <summary>
		/// Fills a newSize canvas with backColor and then places the image on it: scaleMode sets
		/// the drawn size and alignment sets the position, or the image is tiled. Unknown enum
		/// values throw ProgrammingException.
		/// </summary>
		public static Image Resize(Image image, Size newSize, ImageResizeInterpolationMode interpolationMode, ImageResizeScaleMode scaleMode, System.Drawing.ContentAlignment alignment, Color backColor)
		{
			Image result = new Bitmap(newSize.Width, newSize.Height, PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(result);

			switch (interpolationMode)
			{
				case ImageResizeInterpolationMode.NearestNeighbor:
					g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
					break;
				case ImageResizeInterpolationMode.Bicubic:
					g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
					break;
				default:
					throw new ProgrammingException("unknown ImageResizeInterpolationMode");
			}

			Brush backgroundBrush = new SolidBrush(backColor);
			g.FillRectangle(backgroundBrush, 0, 0, result.Width, result.Height);
			backgroundBrush.Dispose();

			switch (scaleMode)
			{
				case ImageResizeScaleMode.FixedSize:
				case ImageResizeScaleMode.Stretch:
				case ImageResizeScaleMode.StretchAspect:

					// FixedSize, Stretch and StretchAspect share this path: work out width and
					// height first, then derive x and y from the alignment.
					int width, height, x, y;

					switch (scaleMode)
					{
						case ImageResizeScaleMode.FixedSize:
							width = image.Width;
							height = image.Height;
							break;
						case ImageResizeScaleMode.Stretch:
							width = newSize.Width;
							height = newSize.Height;
							break;
						case ImageResizeScaleMode.StretchAspect:
							double originalWidth = image.Width;
							double originalHeight = image.Height;
							double widthRelation = newSize.Width / originalWidth;
							double heightRelation = newSize.Height / originalHeight;
							// Using the smaller ratio keeps the whole image inside the canvas. For
							// example, a 200x200 image in a 100x50 canvas gives ratios 0.5 and
							// 0.25, so factor is 0.25 and the image is drawn at 50x50.
							double factor = Math.Min(widthRelation, heightRelation);
							width = (int)Math.Round(originalWidth * factor);
							height = (int)Math.Round(originalHeight * factor);
							break;
						default:
							throw new ProgrammingException("unknown ImageResizeScaleMode");
					}

					switch (alignment)
					{
						case ContentAlignment.TopLeft:
						case ContentAlignment.MiddleLeft:
						case ContentAlignment.BottomLeft:
							x = 0;
							break;
						case ContentAlignment.TopCenter:
						case ContentAlignment.MiddleCenter:
						case ContentAlignment.BottomCenter:
							// Shifting right by one halves the free space. In the 50x50 example
							// inside 100 pixels of width, x is (100-50)>>1 = 25. With FixedSize
							// and an image wider than the canvas, x goes negative and the overflow
							// is clipped on both sides.
							x = (newSize.Width - width) >> 1;
							break;
						case ContentAlignment.TopRight:
						case ContentAlignment.MiddleRight:
						case ContentAlignment.BottomRight:
							x = newSize.Width - width;
							break;
						default:
							throw new ProgrammingException("unknown ContentAlignment");
					}

					switch (alignment)
					{
						case ContentAlignment.TopLeft:
						case ContentAlignment.TopCenter:
						case ContentAlignment.TopRight:
							y = 0;
							break;
						case ContentAlignment.MiddleLeft:
						case ContentAlignment.MiddleCenter:
						case ContentAlignment.MiddleRight:
							y = (newSize.Height - height) >> 1;
							break;
						case ContentAlignment.BottomLeft:
						case ContentAlignment.BottomCenter:
						case ContentAlignment.BottomRight:
							y = newSize.Height - height;
							break;
						default:
							throw new ProgrammingException("unknown ContentAlignment");
					}

					g.DrawImage(image, x, y, width, height);
					break;
				// Tiles copies of the image at its original size, starting at the top-left corner.
				// Tiles that run past the right or bottom edge are clipped by the bitmap bounds.
				case ImageResizeScaleMode.Tile:
					for (int yt = 0; yt < newSize.Height; yt += image.Height)
						for (int xt = 0; xt < newSize.Width; xt += image.Width)
							g.DrawImage(image, xt, yt, image.Width, image.Height);
					break;
				default:
					throw new ProgrammingException("unknown ImageResizeScaleMode");
			}

			g.Dispose();

			return result;
		}

		public static Image Crop(Image image, Rectangle rect)
		{
			// The canvas has the full source image's size, and the pixels inside rect are drawn at
			// its top-left corner.
			Image result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(result);

			g.DrawImage(image, 0, 0, rect, GraphicsUnit.Pixel);

			g.Dispose();

			return result;
		}

		public static Image MixOverlay(Image imageBase, Image imageOverlay)
		{
			// The base is copied first, and the overlay is then stretched over the copy's full
			// size, so its alpha decides how much of the base shows through.
			Bitmap result = new Bitmap(imageBase);
			Graphics g = Graphics.FromImage(result);

			g.DrawImage(imageOverlay, 0, 0, result.Width, result.Height);

			g.Dispose();

			return result;
		}

		public static Image AdjustBrightness(Image srcImage, float brightness)
		{
			// A brightness of zero would leave every pixel unchanged, so a plain copy is returned
			// and the matrix pass is skipped.
			if (brightness == 0.0f)
				return new Bitmap(srcImage);

			Image result = new Bitmap(srcImage.Width, srcImage.Height, PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(result);
			ImageAttributes imageAttributes = new ImageAttributes();

			// The fifth row adds brightness to R, G and B on the 0..1 colour scale, and alpha is
			// left alone. For example, 0.2 adds about 51 out of 255 to each channel, and results
			// are clamped.
			imageAttributes.SetColorMatrix(new ColorMatrix(new float[][]{
				new float[]{1, 0, 0, 0, 0},
				new float[]{0, 1, 0, 0, 0},
				new float[]{0, 0, 1, 0, 0},
				new float[]{0, 0, 0, 1, 0},
				new float[]{brightness, brightness, brightness, 0, 1}
			}));

			g.DrawImage(srcImage, new Rectangle(0, 0, srcImage.Width, srcImage.Height), 0, 0, srcImage.Width, srcImage.Height, GraphicsUnit.Pixel, imageAttributes);

			g.Dispose();

			return result;
		}

		public static Image AdjustGamma(Image srcImage, float gamma)
		{
			// A gamma of 1 is the identity, so a plain copy is returned.
			if (gamma == 1.0f)
				return new Bitmap(srcImage);

			Image result = new Bitmap(srcImage.Width, srcImage.Height, PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(result);
			ImageAttributes imageAttributes = new ImageAttributes();

			imageAttributes.SetGamma(gamma);

			g.DrawImage(srcImage, new Rectangle(0, 0, srcImage.Width, srcImage.Height), 0, 0, srcImage.Width, srcImage.Height, GraphicsUnit.Pixel, imageAttributes);

			g.Dispose();

			return result;
		}

		public static Image MakeDisable(Image srcImage)
		{
			Image result = new Bitmap(srcImage.Width, srcImage.Height, PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(result);

			// ControlPaint draws the source in its disabled look onto the transparent 32-bit
			// canvas.
			ControlPaint.DrawImageDisabled(g, srcImage, 0, 0, Color.Transparent);

			g.Dispose();

			return result;
		}

		public static ColorMatrix GrayscaleColorMatrix
		{
			get
			{
				// Built lazily the first time the property is read.
				if (_grayscalColorMatrix == null)
				{
					float f1 = 0.3f;
					float f2 = 0.59f;
					float f3 = 0.11f;
					// Each output channel of R, G and B gets the same weighted sum of the input
					// channels, and alpha passes through. The weights add up to 1, so pure red
					// (255,0,0) becomes a gray of about 77.
					_grayscalColorMatrix = new ColorMatrix(new float[][]{
						new float[]{f1, f1, f1, 0, 0},
						new float[]{f2, f2, f2, 0, 0},
						new float[]{f3, f3, f3, 0, 0},
						new float[]{0, 0, 0, 1, 0},
						new float[]{0, 0, 0, 0, 1}
					});
				}
				return _grayscalColorMatrix;
			}
		}

		public static ImageAttributes GetGrayscaleImageAttributes()
		{
			// A new ImageAttributes is created on each call, but all of them share the one cached
			// matrix.
			ImageAttributes imageAttributes = new ImageAttributes();

			imageAttributes.SetColorMatrix(GrayscaleColorMatrix);

			return imageAttributes;
		}

		public static Image MakeGrayscale(Image srcImage)
		{
			Image result = new Bitmap(srcImage.Width, srcImage.Height, PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(result);
			ImageAttributes imageAttributes = GetGrayscaleImageAttributes();

			g.DrawImage(srcImage, new Rectangle(0, 0, srcImage.Width, srcImage.Height), 0, 0, srcImage.Width, srcImage.Height, GraphicsUnit.Pixel, imageAttributes);

			g.Dispose();

			return result;
		}
	}

}
