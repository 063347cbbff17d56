/*
 * Reads and writes fixed-size structs and raw byte runs on a stream at its current position.
 * Read<T> and Write<T> size and convert structs through StructSerializer. Failures of the
 * underlying reads and writes, a short read included, are rethrown as BinaryStreamException.
 * Position lets callers move between records on seekable streams, and Dispose closes the stream
 * only when ownsStream was true.
 */
using System;
using System.IO;

namespace Jalsavik.Misc
{
    /// <summary>
    /// Carries the stream failure as its InnerException.
    /// </summary>
    public class BinaryStreamException : JalsavikException
    {
        public BinaryStreamException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Reads and writes structs in their marshalled layout (StructSerializer) and raw bytes on a
    /// stream. Any failure, a read past the end included, throws BinaryStreamException.
    /// </summary>
    public class BinaryStream : IDisposable
    {
        private Stream _stream;
        /// <summary>
        /// When false, the caller keeps the stream open after Dispose.
        /// </summary>
        private bool _ownsStream;

        public BinaryStream(Stream stream, bool ownsStream)
        {
            _stream = stream;
            _ownsStream = ownsStream;
        }

        public long Position
        {
            get { return _stream.Position; }
            set { _stream.Position = value; }
        }

        public T Read<T>() where T : struct
        {
            // Reads exactly the struct's marshalled size; a short read throws before any
            // conversion is tried.
            return StructSerializer.BytesToStruct<T>(ReadBytes(StructSerializer.GetStructSize(typeof(T))));
        }

        public byte[] ReadBytes(int count)
        {
            try
            {
                byte[] buffer = new byte[count];
                int read = 0;
                while (read < count)
                {
                    // Stream.Read may return fewer bytes than asked for, so this loops until count
                    // is reached; 0 means the stream has ended.
                    int n = _stream.Read(buffer, read, count - read);
                    if (n <= 0)
                    {
                        throw new EndOfStreamException();
                    }
                    read += n;
                }
                return buffer;
            }
            catch (Exception ex)
            {
                // The EndOfStreamException thrown above is wrapped here as well. The position
                // shows as -1 when the stream cannot seek.
                throw new BinaryStreamException(string.Format("Cannot read {0} bytes at position {1}.", count, _stream.CanSeek ? _stream.Position : -1), ex);
            }
        }

        public void Write<T>(T value) where T : struct
        {
            WriteBytes(StructSerializer.StructToBytes(value));
        }

        public void WriteBytes(byte[] bytes)
        {
            try
            {
                _stream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                throw new BinaryStreamException("Cannot write to the stream.", ex);
            }
        }

        public void Dispose()
        {
            if (_ownsStream)
            {
                _stream.Dispose();
            }
        }
    }
}
