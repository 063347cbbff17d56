using System;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;

namespace Jalsavik.Misc
{
	public static class HashHelper
	{
		// Calculates MD5 checksum of full byte array
		public static byte[] Hash(byte[] data)
		{
			MD5 md5 = MD5CryptoServiceProvider.Create();
			return md5.ComputeHash(data);
		}

		// Calculates MD5 checksum of hashSize bytes, fill up with "0"
		public static byte[] Hash(byte[] data, int hashSize)
		{
			// Truncates or zero-pads the 16-byte MD5 digest. For example, hashSize 20 gives the
			// digest plus four zero bytes, and hashSize 8 gives its first eight bytes.
			byte[] hash = Hash(data);
			if (hash.Length == hashSize)
				return hash;
			byte[] result = new byte[hashSize];
			for (int i = 0; i < hashSize; i++)
				result[i] = (i < hash.Length) ? hash[i] : (byte)0;
			return result;
		}

		// Calculates MD5 checksum in base64 format
		public static string HashToBase64(byte[] data)
		{

			return System.Convert.ToBase64String(Hash(data));
		}

		/// <summary>
		/// Hashes the UTF-8 bytes of text, so equal strings always give the same checksum.
		/// </summary>
		public static string HashStringToBase64(string text)
		{
			return System.Convert.ToBase64String(Hash(System.Text.Encoding.UTF8.GetBytes(text)));
		}
	}
}
