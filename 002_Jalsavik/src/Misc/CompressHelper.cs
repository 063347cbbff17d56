/*
 * Compresses and inflates whole byte arrays in memory with raw deflate, adding no header or
 * length. Decompress therefore needs exactly what a raw deflate stream, such as Compress,
 * produced.
 */
using System.IO;
using System.IO.Compression;

namespace Jalsavik.Misc
{
    /// <summary>Deflate compression of byte arrays; Decompress throws on data that is not deflate.</summary>
    public static class CompressHelper
    {
        public static byte[] Compress(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                // leaveOpen is true, so disposing the deflate stream flushes its last block into
                // output without closing it. ToArray runs only after this inner using ends;
                // reading earlier would miss data.
                using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
                {
                    deflate.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }

        public static byte[] Decompress(byte[] data)
        {
            using (DeflateStream deflate = new DeflateStream(new MemoryStream(data), CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                deflate.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
