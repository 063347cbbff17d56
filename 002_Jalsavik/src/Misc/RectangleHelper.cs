using System.Drawing;

namespace Jalsavik.Misc
{
	/// <summary>
	/// Makes width and height positive without moving the covered area; X=10 with Width=-4 becomes
	/// X=6 with Width=4.
	/// </summary>
	public static class RectangleHelper
	{
		public static void NormalizeRectangle(ref Rectangle rect)
		{
			if (rect.Width < 0)
			{
				rect.X += rect.Width;
				rect.Width = -rect.Width;
			}

			if (rect.Height < 0)
			{
				rect.Y += rect.Height;
				rect.Height = -rect.Height;
			}
		}
	}
}
