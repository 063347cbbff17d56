#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using Jalsavik.Misc;

#endregion

namespace Jalsavik
{
  public class SerializationContextException : JalsavikException
  {
    private SerializationContext _concerningSC;

    public SerializationContextException(string message, SerializationContext serializationContext) :
      base(string.Format("{0}{1}In: {2}", message, Environment.NewLine, serializationContext != null ? serializationContext.ToString() : "?"))
    {
      _concerningSC = serializationContext;
      _Report();
    }

    public SerializationContextException(string message, SerializationContext serializationContext, string entryName) :
      base(
      string.Format("{0}{1}In: {2}: {3}",
      message,
      Environment.NewLine,
      serializationContext != null ? serializationContext.ToString() : "?",
      entryName)
      )
    {
      _concerningSC = serializationContext;
      _Report();
    }

    public SerializationContextException(string message, Exception innerException, SerializationContext serializationContext, string entryName) :
      base(
      string.Format("{0}{1}In: {2}: {3}",
      message,
      Environment.NewLine,
      serializationContext != null ? serializationContext.ToString() : "?",
      entryName)
      ,
      innerException
      )
    {
      _concerningSC = serializationContext;
      _Report();
    }

    private void _Report()
    {
      if (_concerningSC != null)
      {
        _concerningSC.RootSerializationContext.ReportAbnormality(SerializationContext.ReportReason.Exception, this.Message);
      }
      else
      {
        SerializationContext.ReportAbnormalityStaticly(SerializationContext.ReportReason.Exception, this.Message);
      }
    }
  }

  internal class SerializationContextMessage : MessageBase
  {
    public SerializationContextMessage(MessageType messageType, string subName, string message) :
      base(messageType, "SerializationContext", subName, message)
    {
    }
  }

  /// <summary>
  /// A container file format.
  /// </summary>
  public class ContainerFile
  {
    public enum EntryType
    {
      Bytes,
      Object,
      Struct
    }

    private const string FileHeaderString = "Jalsavik Software Container File\r\n";
    private const int FileHeaderStringLength = 38;
    private const int FileHeaderVersion = 1;
    private const int MaxFileTypeLength = 64;
    private const int MaxEntryNameLength = 64;
    private const int HashSize = 8;

    protected class Entry
    {
      public bool IsCompressed;
      public EntryType Type;
      public long RawOffset;
      public int RawSize;
      public byte[] Data;
      public byte[] Hash;

      public Entry() { }

      public Entry(ENTRY entry)
      {
        IsCompressed = entry.IsCompressed;
        Type = (EntryType)entry.Type;
        RawOffset = entry.Offset;
        RawSize = entry.Size;
        Data = null;
        Hash = entry.Hash;
      }
    }

    public class EntryDescription
    {
      public string Name;
      public bool IsCompressed;
      public EntryType Type;
      public long RawOffset;
      public int RawSize;
      public byte[] Hash;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    protected struct HEADER
    {
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = ContainerFile.FileHeaderStringLength)] public string FileHeaderString;
      public uint FileHeaderVersion;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string FileTypeString;
      public int EntriesCount;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    protected struct ENTRY
    {
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string Name;
      public bool IsCompressed;
      public int Type;
      public long Offset;
      public int Size;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] Hash;
    }

    protected enum SourceEnum
    {
      New,
      File,
      Stream
    }

    protected SourceEnum _sourceType;
    protected string _fileType;
    protected string _fileName;
    protected Stream _stream;

    private Dictionary<string, Entry> _entriesDict;

    /// <summary>
    /// Type type as a string identifier (up to 64 chars).
    /// </summary>
    public string FileType
    {
      get { return _fileType; }
      set { _fileType = value; }
    }

    /// <summary>
    /// The EntryDict (for derived classes).
    /// </summary>
    protected Dictionary<string, Entry> EntriesDict
    {
      get { return _entriesDict; }
    }

    /// <summary>
    /// All entry names contained in the container file.
    /// </summary>
    public IEnumerable<string> AllEntryNames
    {
      get { foreach (string entryName in _entriesDict.Keys) yield return entryName; }
    }

    public bool ContainsEntryName(string name)
    {
      return _entriesDict.ContainsKey(name);
    }

    protected ContainerFile(SourceEnum sourceType, string fileType, string fileName, Stream stream)
    {
      if (fileType != null && fileType.Length > MaxFileTypeLength)
      {
        throw new ContainerFileException(ContainerFileException.Type.EntryNameInvalid, "fileType name too long.");
      }

      _sourceType = sourceType;
      _fileName = fileName;
      _stream = stream;
      _fileType = fileType;
      _entriesDict = new Dictionary<string, Entry>();

      switch (_sourceType)
      {
        case SourceEnum.New:
          break;
        case SourceEnum.File:
        case SourceEnum.Stream:
          _LoadHeader();
          break;
      }
    }

    public static ContainerFile New(string fileType)
    {
      return new ContainerFile(SourceEnum.New, fileType, (string)null, null);
    }

    public static ContainerFile FromFile(string fileName, string fileType)
    {
      return new ContainerFile(SourceEnum.File, fileType, fileName, null);
    }

    public static ContainerFile FromStream(Stream stream, string fileType)
    {
      return new ContainerFile(SourceEnum.Stream, fileType, null, stream);
    }

    private void _CheckStream()
    {
      if (_stream == null)
      {
        throw new ProgrammingException("_stream is null");
      }
      if (!_stream.CanRead)
      {
        throw new ContainerFileException(ContainerFileException.Type.StreamIOError, "Stream not readable.");
      }
      if (!_stream.CanSeek)
      {
        throw new ContainerFileException(ContainerFileException.Type.StreamIOError, "Stream not seekable.");
      }
    }

    private void _OpenStream()
    {
      switch (_sourceType)
      {
        case SourceEnum.File:
          if (_stream != null)
          {
            _CloseStream();
          }
          try
          {
            _stream = new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
          }
          catch (Exception ex)
          {
            throw new ContainerFileException(ContainerFileException.Type.FileIOError, ex.Message);
          }
          _CheckStream();
          break;
        case SourceEnum.Stream:
          _CheckStream();
          try
          {
            _stream.Seek(0, SeekOrigin.Begin);
          }
          catch (Exception ex)
          {
            throw new ContainerFileException(ContainerFileException.Type.StreamIOError, ex.Message);
          }
          break;
        case SourceEnum.New:
          throw new ProgrammingException("Cannot open stream of a new container file");
        default:
          throw new ProgrammingException("unknown SourceEnum");
      }
    }

    private void _CloseStream()
    {
      switch (_sourceType)
      {
        case SourceEnum.File:
          if (_stream != null)
          {
            try
            {
              _stream.Close();
            }
            catch (Exception ex)
            {
              throw new ContainerFileException(ContainerFileException.Type.StreamIOError, ex.Message);
            }
          }
          _stream = null;
          break;
        case SourceEnum.New:
          throw new ProgrammingException("Cannot close stream of a new container file");
        case SourceEnum.Stream:
          break;
        default:
          throw new ProgrammingException("unknown SourceEnum");
      }
    }

    private void _LoadHeader()
    {
      _OpenStream();
      // prepare a list where we collect all serialization data -> to calculate the following hash value
      List<byte> HashCollection = new List<byte>();
      try
      {
        // open a new binary stream based on our original one
        BinaryStream bs = new BinaryStream(_stream, false);
        // read in the file's header
        HEADER fileHeader = bs.Read<HEADER>();
        HashCollection.AddRange(StructSerializer.StructToBytes(fileHeader));

        // Check if it's really an Jalsavik file
        if (fileHeader.FileHeaderString != FileHeaderString)
        {
          throw new ContainerFileException(ContainerFileException.Type.FileTypeError, "Not an Jalsavik Software Container File.");
        }

        // Check for file version
        if (fileHeader.FileHeaderVersion != FileHeaderVersion)
        {
          throw new ContainerFileException(ContainerFileException.Type.FileTypeError, "Wrong file version.");
        }

        // Check for file type
        if (_fileType != null && _fileType != fileHeader.FileTypeString)
        {
          throw new ContainerFileException(ContainerFileException.Type.FileTypeError, "Wrong file type.");
        }

        // Backup the file type
        _fileType = fileHeader.FileTypeString;

        // Create a new Dictonary with the correct amount of entries (speed-up?)
        _entriesDict = new Dictionary<string, Entry>(fileHeader.EntriesCount);

        ENTRY fileEntry;
        for (int i = 0; i < fileHeader.EntriesCount; i++)
        {
          // read in the next entry
          fileEntry = bs.Read<ENTRY>();
          // add it to the hash value collection
          HashCollection.AddRange(StructSerializer.StructToBytes(fileEntry));
          // create a new entry from the file values
          _entriesDict.Add(fileEntry.Name, new Entry(fileEntry));
        }

        byte[] hashValue = HashHelper.Hash(HashCollection.ToArray(), HashSize);
        byte[] fileHashValue = bs.ReadBytes(HashSize);

        if (!ArrayHelper.Compare(hashValue, fileHashValue))
        {
          throw new ContainerFileException(ContainerFileException.Type.DataIntegrity, "Wrong header hash value.");
        }
      }
      catch (BinaryStreamException)
      {
        throw new ContainerFileException(ContainerFileException.Type.FileTypeError, "Not an Jalsavik Software Container File.");
      }
      finally
      {
        // A refused file is closed too, so it can be written again.
        _CloseStream();
      }
    }

    private void _LoadEntry(string entryName)
    {
      // Check if such an Entry exists
      if (!_entriesDict.ContainsKey(entryName))
      {
        throw new ContainerFileException(ContainerFileException.Type.EntryNameInvalid, "Entry was not found: {0}", entryName);
      }
      // Get the Entry by string
      Entry entry = _entriesDict[entryName];
      // Test if data is allocated, e.g. to see whether to do some some I/O
      if (entry.Data == null)
      {
        _OpenStream();
        try
        {
          BinaryStream bs = new BinaryStream(_stream, false);
          // Point to the correct position, according to where it's raw data has been written at saving time
          bs.Position = entry.RawOffset;
          // Read raw data from that location
          entry.Data = bs.ReadBytes(entry.RawSize);

          // Calculate hash value
          byte[] hashValue = HashHelper.Hash(entry.Data, HashSize);

          // Compare raw hash value to the hash value from disk
          if (!ArrayHelper.Compare(hashValue, entry.Hash))
          {
            throw new ContainerFileException(ContainerFileException.Type.DataIntegrity, "Wrong entry hash value: {0}", entryName);
          }
        }
        catch (BinaryStreamException ex)
        {
          throw new ContainerFileException(ContainerFileException.Type.FileTypeError, "Invalid Jalsavik Software Container File ({0}).", ex.Message);
        }
        finally
        {
          _CloseStream();
        }

        // If entry is compressed, decompress it
        if (entry.IsCompressed)
        {
          try
          {
            entry.Data = CompressHelper.Decompress(entry.Data);
          }
          catch
          {
            throw new ContainerFileException(ContainerFileException.Type.DataIntegrity, "Cannot decompress entry: {0}", entryName);
          }
        }
      }
    }

    /// <summary>
    /// Saves the file to disk.
    /// </summary>
    /// <param name="fileName">Disk location.</param>
    public void SaveToFile(string fileName)
    {
      if (fileName == null)
      {
        throw new ArgumentNullException("fileName");
      }
      Stream stream;
      try
      {
        string path = Path.GetDirectoryName(fileName);
        if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
        {
          Directory.CreateDirectory(path);
        }
        stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read);
      }
      catch (Exception ex)
      {
        throw new ContainerFileException(ContainerFileException.Type.FileIOError, ex.Message);
      }
      _Save(stream);
      stream.Close();
    }

    /// <summary>
    /// Saves the file to a memory stream.
    /// </summary>
    /// <returns>A MemoryStream</returns>
    public MemoryStream SaveToStream()
    {
      MemoryStream memoryStream = new MemoryStream();
      _Save(memoryStream);
      return memoryStream;
    }

    /// <summary>
    /// Saves the file to a stream.
    /// </summary>
    /// <param name="stream">Any kind of a <b>Stream</b>.</param>
    public void SaveToStream(Stream stream)
    {
      if (stream == null)
      {
        throw new ArgumentNullException("stream");
      }
      if (!stream.CanWrite)
      {
        throw new ContainerFileException(ContainerFileException.Type.StreamIOError, "Stream must be writeable.");
      }
      _Save(stream);
    }

    protected void _Save(Stream destStream)
    {
      // First of all, load all file's entries
      foreach (string entryName in AllEntryNames)
      {
        _LoadEntry(entryName);
      }

      // Hash data vector
      List<byte> hashData = new List<byte>();
      {
        // Open file for output
        BinaryStream bs = new BinaryStream(destStream, false);
        // Create the filed's header from the data
        HEADER fileHeader = new HEADER();
        fileHeader.FileHeaderString = FileHeaderString;
        fileHeader.FileHeaderVersion = FileHeaderVersion;
        fileHeader.FileTypeString = _fileType;
        fileHeader.EntriesCount = _entriesDict.Count;

        bs.Write(fileHeader);
        hashData.AddRange(StructSerializer.StructToBytes(fileHeader));

        // "Seek" location for file data = where all raw entry data is beeing written to. Relative to file start.
        int seekBase = StructSerializer.GetStructSize(fileHeader) + HashSize + fileHeader.EntriesCount * StructSerializer.GetStructSize(typeof(ENTRY));
        {
          // List of unwritten, but serialized data. Only if all entry's descriptions are completed _and_ all data has been calculated, they are written to
          // disk (just the data at once in a row if the hash value has been calculated, and the entries descriptions in a row as well).
          List<byte[]> dataList = new List<byte[]>(fileHeader.EntriesCount);
          foreach (string entryName in AllEntryNames)
          {
            byte[] storeData = _entriesDict[entryName].Data;

            if (_entriesDict[entryName].IsCompressed)
            {
              byte[] compressed = CompressHelper.Compress(storeData);
              // Only copy compressed data if the result was better than original data, otherwise revert compression status
              if (compressed.Length < storeData.Length)
              {
                storeData = compressed;
              }
              else
              {
                _entriesDict[entryName].IsCompressed = false;
              }
              // Free ressource
              compressed = null;
            }

            // Collect data in a list to write it to disk at once in a row in the next step
            dataList.Add(storeData);
            // Create a temp. entry's descrition which will be completed and written to disk right after the data
            ENTRY entry = new ENTRY();
            entry.Name = entryName;
            entry.IsCompressed = _entriesDict[entryName].IsCompressed;
            entry.Type = (int)_entriesDict[entryName].Type;
            entry.Offset = seekBase;
            entry.Size = storeData.Length;
            entry.Hash = HashHelper.Hash(storeData, HashSize);
            // Move seeking pointer beyond the added data
            seekBase += storeData.Length;
            // Write entry to disk
            bs.Write(entry);

            // Collect entry's raw data/serialized data without self-/file hash value for later hash validation
            hashData.AddRange(StructSerializer.StructToBytes(entry));
          }
          // Write hash value of header and entries
          bs.WriteBytes(HashHelper.Hash(hashData.ToArray(), HashSize));

          // Write raw entries data to disk
          foreach (byte[] bytes in dataList)
          {
            bs.WriteBytes(bytes);
          }
        }
      }
    }

    /// <summary>
    /// Adds an entry with name <i>entryName</i> and raw data <i>data</i>.
    /// </summary>
    /// <param name="entryName"></param>
    /// <param name="data"></param>
    /// <param name="tryCompress"></param>
    /// <param name="type"></param>
    protected void _AddEntry(string entryName, byte[] data, bool tryCompress, EntryType type)
    {
      if (entryName == null)
      {
        throw new ArgumentNullException("entryName");
      }
      if (data == null)
      {
        throw new ArgumentNullException("data");
      }
      if (entryName.Length > MaxEntryNameLength)
      {
        throw new ContainerFileException(ContainerFileException.Type.EntryNameInvalid,  "Entry name too long: {0}", entryName);
      }
      if (_entriesDict.ContainsKey(entryName))
      {
        throw new ContainerFileException(ContainerFileException.Type.EntryNameInvalid, "Entry does already exist: {0}", entryName);
      }
      Entry entry = new Entry();
      entry.RawOffset = -1;
      entry.RawSize = -1;
      entry.IsCompressed = tryCompress;
      entry.Type = type;
      entry.Data = data;
      _entriesDict.Add(entryName, entry);
    }

    public void AddEntryBytes(string entryName, byte[] data)
    {
      AddEntryBytes(entryName, data, false);
    }

    public void AddEntryBytes(string entryName, byte[] data, bool alwaysStoreUncompressed)
    {
      _AddEntry(entryName, data, !alwaysStoreUncompressed, EntryType.Bytes);
    }

    public void AddEntryObject(string entryName, object obj)
    {
      AddEntryObject(entryName, obj, false);
    }

    public void AddEntryObject(string entryName, object obj, bool alwaysStoreUncompressed)
    {
      _AddEntry(entryName, BinarySerialization.ObjectToBytes(obj), !alwaysStoreUncompressed, EntryType.Object);
    }

    public void AddEntryStruct(string entryName, object obj)
    {
      AddEntryStruct(entryName, obj, false);
    }

    public void AddEntryStruct(string entryName, object obj, bool alwaysStoreUncompressed)
    {
      if (!obj.GetType().IsValueType)
      {
        throw new ContainerFileException(ContainerFileException.Type.DataIntegrity, "Entry is not a struct/value type: {0}", entryName);
      }
      _AddEntry(entryName, StructSerializer.StructToBytes(obj), !alwaysStoreUncompressed, EntryType.Struct);
    }

    /// <summary>
    /// Removes an entry with name <i>entryName</i>.
    /// </summary>
    /// <param name="entryName"></param>
    public void RemoveEntry(string entryName)
    {
      if (entryName == null)
      {
        throw new ArgumentNullException("entryName");
      }
      if (!_entriesDict.ContainsKey(entryName))
      {
        throw new ContainerFileException(ContainerFileException.Type.EntryNameInvalid, "Entry was not found: {0}", entryName);
      }
      _entriesDict.Remove(entryName);
    }

    /// <summary>
    /// Internal handling of entry retrieval.
    /// </summary>
    /// <param name="entryName"></param>
    /// <returns></returns>
    private byte[] _GetEntry(string entryName)
    {
      if (entryName == null)
      {
        throw new ArgumentNullException("entryName");
      }
      if (!_entriesDict.ContainsKey(entryName))
      {
        throw new ContainerFileException(ContainerFileException.Type.EntryNameInvalid, "Entry was not found: {0}", entryName);
      }
      _LoadEntry(entryName);
      return _entriesDict[entryName].Data;
    }

    public byte[] GetEntryBytes(string entryName)
    {
      byte[] data = _GetEntry(entryName);
      return data;
    }
    
    public T GetEntryObject<T>(string entryName)
    {
      byte[] data = _GetEntry(entryName);
      if (_entriesDict[entryName].Type != EntryType.Object)
      {
        throw new ContainerFileException(ContainerFileException.Type.DataIntegrity, "Entry is not an object: {0}", entryName);
      }
      try
      {
        return (T)BinarySerialization.BytesToObject(data, typeof(T));
      }
      catch (SerializationException ex)
      {
        throw new ContainerFileException(ContainerFileException.Type.DataIntegrity, "Entry cannot be deserialized: {0} ({1})", entryName, ex.Message);
      }
      catch (InvalidCastException ex)
      {
        throw new ContainerFileException(ContainerFileException.Type.DataIntegrity, "Entry cannot be casted to destination type: {0} ({1})", entryName, ex.Message);
      }
    }

    public T GetEntryStruct<T>(string entryName) where T : struct
    {
      byte[] data = _GetEntry(entryName);
      if (_entriesDict[entryName].Type != EntryType.Struct)
      {
        throw new ContainerFileException(ContainerFileException.Type.DataIntegrity, "Entry is not a struct: {0}", entryName);
      }
      try
      {
        return (T)(StructSerializer.BytesToStruct<T>(data));
      }
      catch (SerializationException ex)
      {
        throw new ContainerFileException(ContainerFileException.Type.DataIntegrity, "Entry cannot be deserialized: {0} ({1})", entryName, ex.Message);
      }
      catch (InvalidCastException ex)
      {
        throw new ContainerFileException(ContainerFileException.Type.DataIntegrity, "Entry cannot be casted to destination type: {0} ({1})", entryName, ex.Message);
      }
    }

    public List<EntryDescription> EntriesDescriptionList
    {
      get
      {
        List<EntryDescription> list = new List<EntryDescription>();
        EntryDescription ed;
        foreach (KeyValuePair<string, Entry> kvp in _entriesDict)
        {
          ed = new EntryDescription();
          ed.Name = kvp.Key;
          ed.IsCompressed = kvp.Value.IsCompressed;
          ed.Type = kvp.Value.Type;
          ed.RawOffset = kvp.Value.RawOffset;
          ed.RawSize = kvp.Value.RawSize;
          ed.Hash = kvp.Value.Hash != null ? (byte[])kvp.Value.Hash.Clone() : null;
          list.Add(ed);
        }
        return list;
      }
    }
  }

  public class ContainerFileException : Exception
  {
    public enum Type
    {
      FileIOError,
      StreamIOError,
      FileTypeError,
      EntryNameInvalid,
      DataIntegrity
    }

    private Type _reason;
    public Type Reason
    {
      get { return _reason; }
    }

    public ContainerFileException(Type reason, string message)
      : base(message)
    {
      _reason = reason;
    }

    public ContainerFileException(Type reason, string message, params object[] args)
      : this(reason, String.Format(message, args))
    {
    }
  }
}
