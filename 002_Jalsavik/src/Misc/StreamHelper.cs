using System.Collections.Generic;
using System.IO;

namespace Jalsavik.Misc
{
	/// <summary>
	/// Reads a stream in 64 KB chunks until Read returns 0 and returns every byte read. It returns
	/// null for a null or unreadable stream.
	/// </summary>
	public static class StreamHelper
	{
		public static byte[] ReadAllBytes(Stream stream)
		{
			if (stream == null || !stream.CanRead) return null;

			const int BUFFER_SIZE = 65536;
			List<byte> bytes = new List<byte>(BUFFER_SIZE);
			byte[] buffer = new byte[BUFFER_SIZE];

			while (true)
			{
				int cnt = stream.Read(buffer, 0, BUFFER_SIZE);
				if (cnt == 0)
					break;

				// A full buffer is appended in one call; a shorter read copies only its first cnt
				// bytes.
				if (cnt == BUFFER_SIZE)
				{
					bytes.AddRange(buffer);
				}
				else
				{
					for (int i = 0; i < cnt; i++)
						bytes.Add(buffer[i]);
				}
			}
			return bytes.ToArray();
		}
	}
}
