/*
 * Turns an object into bytes and back with BinaryFormatter: ObjectToBytes writes the object's
 * serializable graph into a memory buffer, and BytesToObject reads it back through a binder that
 * accepts only the expected type's full name.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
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
                // ToArray copies the written bytes, so the array stays valid after the stream is
                // disposed.
                return stream.ToArray();
            }
        }

        /// <summary>Reads an object of the expected type; bytes that name any other type throw SerializationException.</summary>
        public static object BytesToObject(byte[] bytes, Type expectedType)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // The binder is asked for each type name the formatter reads.
                formatter.Binder = new ExpectedTypeBinder(expectedType);
                return formatter.Deserialize(stream);
            }
        }

        private class ExpectedTypeBinder : SerializationBinder
        {
            private Type _expectedType;

            public ExpectedTypeBinder(Type expectedType)
            {
                _expectedType = expectedType;
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the full type name is compared; the assembly name is ignored, so a matching
                // name from any assembly binds to the expected type.
                if (typeName != _expectedType.FullName)
                    throw new SerializationException("Unexpected type: " + typeName);
                return _expectedType;
            }
        }
    }
}
