using System;
using System.Runtime.InteropServices;

namespace Jalsavik.Misc
{
	/// <summary>
	/// Copies a struct's marshalled layout into or out of a byte array by pinning the array and
	/// using its address. Sizes come from Marshal.SizeOf.
	/// </summary>
	public static class StructSerializer
	{
		public static byte[] StructToBytes(object obj)
		{
			byte[] array = new byte[Marshal.SizeOf(obj)];
			GCHandle gch = GCHandle.Alloc(array, GCHandleType.Pinned);
			Marshal.StructureToPtr(obj, gch.AddrOfPinnedObject(), true);
			gch.Free();
			return array;
		}

		public static T BytesToStruct<T>(byte[] bytes)
			where T: struct
		{
			// Reads Marshal.SizeOf(T) bytes starting at the array's address, so bytes should hold
			// at least that many.
			GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
			T result = (T)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(T));
			gch.Free();
			return result;
		}

		public static int GetStructSize(object obj)
		{
			return Marshal.SizeOf(obj);
		}

		public static int GetStructSize(Type type)
		{
			return Marshal.SizeOf(type);
		}
	}
}
