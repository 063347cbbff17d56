using System;
using System.Drawing;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide.UI
{
	/// <summary>
	/// What a preview control is made from: the control entity (null for a bare preview) and the scale
	/// from Windows Installer dialog units to screen pixels. An installer unit is a point of the dialog
	/// font (4/3 pixel at 96 dpi); the scale is computed here from the screen resolution, without the
	/// Windows dialog base units.
	/// </summary>
	internal class UIDescriptor
	{
		private static SizeF _screenScale = SizeF.Empty;

		private UIControlEntity _entity;
		private SizeF _scale;

		public UIDescriptor(UIControlEntity entity, SizeF scale)
		{
			_entity = entity;
			_scale = scale;
		}

		public UIControlEntity Entity { get { return _entity; } }

		/// <summary>Pixels per dialog unit on this screen.</summary>
		public static SizeF ScreenScale
		{
			get
			{
				if (_screenScale.IsEmpty)
				{
					using (Bitmap bmp = new Bitmap(1, 1))
					using (Graphics g = Graphics.FromImage(bmp))
						_screenScale = new SizeF(g.DpiX / 72f, g.DpiY / 72f);
				}
				return _screenScale;
			}
		}

		public Point ToPixels(Point dialogUnits)
		{
			return new Point((int)Math.Round(dialogUnits.X * _scale.Width), (int)Math.Round(dialogUnits.Y * _scale.Height));
		}

		public Size ToPixels(Size dialogUnits)
		{
			return (Size)ToPixels((Point)dialogUnits);
		}

		public Point ToDialogUnits(Point pixels)
		{
			return new Point((int)Math.Round(pixels.X / _scale.Width), (int)Math.Round(pixels.Y / _scale.Height));
		}

		/// <summary>A control text as shown: without the leading {\Style} / {&amp;Font} prefixes and the &amp; of access keys.</summary>
		public static string PlainText(string text)
		{
			if (string.IsNullOrEmpty(text))
				return "";
			while (text.StartsWith("{") && text.IndexOf('}') > 0 && (text.StartsWith("{\\") || text.StartsWith("{&")))
				text = text.Substring(text.IndexOf('}') + 1);
			return text.Replace("&&", "\u0001").Replace("&", "").Replace("\u0001", "&");
		}
	}
}
