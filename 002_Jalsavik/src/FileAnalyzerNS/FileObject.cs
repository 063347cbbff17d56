/*
 * Wraps a readable stream, either a file opened by path or a stream passed in by the caller, and
 * reads raw bytes, marshaled structs and zero-terminated ASCII strings from it. Each read starts
 * at the stream's current position and advances it. The offset overloads first move the position
 * and then hand over to the reads that take no offset. Failures in the constructors and reads come
 * out as FileAnalyzerException, carrying the original exception's type name and message, so
 * callers handle a single exception type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using Jalsavik.Misc;

namespace Jalsavik.FileAnalyzerNS
{
    public class FileObject : IDisposable
    {
        /// <summary>
        /// Byte-size units as powers of 1024, e.g. MB = 1024 * 1024 and GB = 1024 * MB.
        /// </summary>
        public const long KB = 1024;
        public const long MB = 1048576;
        public const long GB = 1073741824;
        public const long TB = 1099511627776;

        /// <summary>
        /// Buffer size in bytes given to the FileStream opened by the path constructor.
        /// </summary>
        public const int BLOCKSIZE = 16384;

        string _fullFileName;
        string _directory;
        string _extension;
        string _name;
        Stream _stream;

        public string FullFileName
        {
            get
            {
                // Only the stream constructor leaves _fullFileName null, so the name is rebuilt
                // from its parts: an empty directory, "<stream>" and the extension hint.
                if (_fullFileName == null)
                    return _directory + _name + _extension;
                else
                    return _fullFileName;
            }
        }
        public string Directory { get { return _directory; } }
        public string Extension { get { return _extension; } }
        public string Name { get { return _name; } }
        public Stream Stream { get { return _stream; } }
        /// <summary>
        /// Comes straight from the stream's Length, so a stream passed in by the caller has to
        /// support seeking.
        /// </summary>
        public long Size { get { return _stream.Length; } }

        public FileObject(string fullFileName)
        {
            try
            {
                // Resolves a relative path against the current working directory before the
                // existence check, so directory, name and extension all come from the absolute
                // form.
                _fullFileName = Path.GetFullPath(fullFileName);
                if (!File.Exists(_fullFileName))
                    throw new FileAnalyzerException("File does not exist.");
                _directory = Path.GetDirectoryName(_fullFileName);
                _extension = Path.GetExtension(_fullFileName);
                _name = Path.GetFileNameWithoutExtension(_fullFileName);

                // Setup stream
                _stream = new FileStream(_fullFileName,
                    FileMode.Open, FileAccess.Read, FileShare.ReadWrite, BLOCKSIZE);
                // The stream above is opened read-only but shares ReadWrite, so other processes
                // can keep the file open for writing while it is read here.
                _stream.Position = 0;
            }
            catch (FileAnalyzerException)
            {
                // The FileAnalyzerException from the existence check passes through unchanged; any
                // other exception is wrapped below with its type name and message.
                throw;
            }
            catch (Exception e)
            {
                throw new FileAnalyzerException("<{0}>: {1}",
                    e.GetType().Name, e.Message);
            }
        }
        public FileObject(Stream stream)
            : this(stream, null)
        { }
        /// <summary>
        /// Takes ownership of the given stream, because Dispose closes it. The reset to position
        /// zero requires a seekable stream. That failure, like a null stream, is reported as
        /// FileAnalyzerException.
        /// </summary>
        public FileObject(Stream stream, string extensionHint)
        {
            try
            {
                if (stream == null)
                    throw new ArgumentNullException("stream");
                _directory = "";
                _extension = (extensionHint == null) ? "" : extensionHint;
                _name = "<stream>";
                _stream = stream;

                _stream.Position = 0;
            }
            catch (FileAnalyzerException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new FileAnalyzerException("<{0}>: {1}",
                    e.GetType().Name, e.Message);
            }
        }
        ~FileObject()
        {
            Dispose();
        }
        /// <summary>
        /// A second call does nothing, since the field is cleared after the stream is closed.
        /// </summary>
        public void Dispose()
        {
            if (_stream != null)
                _stream.Close();
            _stream = null;
        }

        /// <summary>
        /// Reports a failed seek as false instead of throwing, e.g. for a negative offset.
        /// </summary>
        public bool SetPosition(long offset)
        {
            try
            {
                _stream.Position = offset;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Compares the marshaled size of count values of T with the bytes left after the current
        /// position. For example, 4 values of a 12-byte struct need 48 remaining bytes. Nothing is
        /// read and the position does not move.
        /// </summary>
        public bool CanRead<T>(int count) where T : struct
        {
            int size = count * Marshal.SizeOf(typeof(T));
            return (_stream.Length - _stream.Position >= size);
        }
        public bool CanRead<T>() where T : struct
        {
            return this.CanRead<T>(1);
        }

        public byte[] ReadBytes(int count)
        {
            try
            {
                // The reader is left undisposed, because disposing it would close the shared
                // stream; it only advances that stream's position.
                BinaryReader reader = new BinaryReader(_stream);
                byte[] data = reader.ReadBytes(count);
                // BinaryReader.ReadBytes returns fewer bytes at the end of the stream, so a short
                // read becomes an exception instead of partial data.
                if (data.Length != count)
                    throw new FileAnalyzerException("could not read complete data");
                return data;
            }
            catch (FileAnalyzerException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new FileAnalyzerException("<{0}>: {1}",
                    e.GetType().Name, e.Message);
            }
        }
        public byte[] ReadBytes(long offset, int count)
        {
            SetPosition(offset);
            return ReadBytes(count);
        }

        /// <summary>
        /// Reads exactly the marshaled size of T from the current position and converts those bytes
        /// with StructSerializer.
        /// </summary>
        public T ReadStruct<T>() where T : struct
        {
            try
            {
                byte[] data = ReadBytes(Marshal.SizeOf(typeof(T)));
                if (data.Length != Marshal.SizeOf(typeof(T)))
                    throw new FileAnalyzerException("could not read complete struct");
                return StructSerializer.BytesToStruct<T>(data);
            }
            catch (FileAnalyzerException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new FileAnalyzerException("<{0}>: {1}",
                    e.GetType().Name, e.Message);
            }
        }
        public T ReadStruct<T>(long offset) where T : struct
        {
            SetPosition(offset);
            return ReadStruct<T>();
        }

        /// <summary>
        /// Reads bytes up to a zero byte, which is consumed but not returned, so the position ends
        /// just past it. Hitting the end of the stream first raises EndOfStreamException, which
        /// gets wrapped. The bytes are decoded as ASCII.
        /// </summary>
        public string ReadStringSZ()
        {
            try
            {
                BinaryReader reader = new BinaryReader(_stream);
                List<byte> text = new List<byte>();
                byte c;
                while ((c = reader.ReadByte()) != 0)
                    text.Add(c);
                return (new ASCIIEncoding()).GetString(text.ToArray());
            }
            catch (FileAnalyzerException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new FileAnalyzerException("<{0}>: {1}",
                    e.GetType().Name, e.Message);
            }
        }
        public string ReadStringSZ(long fileOffset)
        {
            try
            {
                // Sets the position directly, so an invalid offset throws and is wrapped below.
                _stream.Position = fileOffset;
                return ReadStringSZ();
            }
            catch (FileAnalyzerException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new FileAnalyzerException("<{0}>: {1}",
                    e.GetType().Name, e.Message);
            }
        }

    }
}
