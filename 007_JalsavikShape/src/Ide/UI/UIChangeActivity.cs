/*
 * Bit flags naming what a UI change notification carries, from a move or an edge or corner drag to
 * selection, disabling or deletion, so several activities can be combined in one value.
 */
using System;

namespace Jalsavik.Shape.Ide.UI
{
	/// <summary>
	/// An enumeration that describes which activity is occurring during
	/// a notify change
	/// </summary>
	[Flags]
	internal enum UIChangeActivity
	{
		None = 0x00000000,
		Move = 0x00000001,
		EdgeTopLeft = 0x00000002,
		EdgeTop = 0x00000004,
		EdgeTopRight = 0x00000008,
		EdgeRight = 0x000000010,
		EdgeBottomRight = 0x00000020,
		EdgeBottom = 0x00000040,
		EdgeBottomLeft = 0x00000080,
		EdgeLeft = 0x00000100,

		/// <summary>
		/// Holds only the two side edges, not the corners, so (activity &amp; ResizeHorizontal) !=
		/// 0 is true only for a left or right drag.
		/// </summary>
		ResizeHorizontal = EdgeRight
			| EdgeLeft,

		ResizeVertical = EdgeTop
			| EdgeBottom,

		Resize = EdgeTopLeft
			| EdgeTop
			| EdgeTopRight
			| EdgeRight
			| EdgeBottomRight
			| EdgeBottom
			| EdgeBottomLeft
			| EdgeLeft,

		/// <summary>
		/// Covers move and all eight edge bits, but not Select, AllowNegativeLocation, Disable or
		/// Delete.
		/// </summary>
		All = Resize | Move,

		Select = 0x00000200,

		AllowNegativeLocation = 0x00000400,

		Disable = 0x00000800,

		Delete = 0x00001000
	}
}
