/*
 * Converts an object graph to a byte array with BinaryFormatter and back. Every type in the graph
 * must be serializable, and BytesToObject returns the graph as a plain object for the caller to
 * cast.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Jalsavik.Misc
{
    /// <summary>Turns a serializable object into bytes and back (binary formatter).</summary>
    public static class BinarySerialization
    {
        public static byte[] ObjectToBytes(object obj)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, obj);
                return stream.ToArray();
            }
        }

        public static object BytesToObject(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
