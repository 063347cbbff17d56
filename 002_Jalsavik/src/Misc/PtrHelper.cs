using System;

namespace Jalsavik.Misc
{
	/// <summary>
	/// Adds a byte offset to a pointer, using 32- or 64-bit arithmetic depending on the process.
	/// </summary>
	public static class PtrHelper
	{
		public static IntPtr Offset(IntPtr ptr, int ofs)
		{
			if (IntPtr.Size == 4)
				return new IntPtr(ptr.ToInt32() + ofs);

			return new IntPtr(ptr.ToInt64() + ofs);
		}
	}
}
