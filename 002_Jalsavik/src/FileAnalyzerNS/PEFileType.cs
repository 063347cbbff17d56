/*
 * Parses a Windows PE image into the tPEFile value held by this analyzer. _Load reads, in order,
 * the DOS header, the PE file header, the optional header, the section table, the export directory
 * and the resource tree, and returns a message at the first failed check or an empty string on
 * success. The section table has to come before exports and resources, because every RVA is turned
 * into a file offset through it. Resource nodes read their data bytes lazily from the same file
 * object. ExtractIcon joins one group-icon entry with its matching icon resources into a
 * standalone ICO byte array, and GetNumberOfIcons gives its valid index range.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Jalsavik.Misc;
using System;


namespace Jalsavik.FileAnalyzerNS {
  public class PEFileType : FileTypeBase {
    /// <summary>
    /// Result of one _Load call. Because it is a struct, the PEFile property hands out a copy of
    /// its scalar fields, while the lists and the ResourcesDictionary objects inside it are shared
    /// references.
    /// </summary>
    public struct tPEFile {
      public IMAGE_DOS_HEADER IMAGE_DOS_HEADER;
      public IMAGE_FILE_HEADER IMAGE_FILE_HEADER;
      /// <summary>
      /// Set to 64 or 32, depending on which optional-header layout matched the size given in the
      /// file header.
      /// </summary>
      public int IMAGE_OPTIONAL_HEADER_Bits; // 32 or 64
      /// <summary>
      /// A 32-bit optional header is copied field by field into this wider struct, so callers read
      /// one layout and check IMAGE_OPTIONAL_HEADER_Bits to tell the two apart.
      /// </summary>
      public IMAGE_OPTIONAL_HEADER64 IMAGE_OPTIONAL_HEADER; // can be converted from 32 to 64, so always 64
      /// <summary>
      /// Holds exactly NumberOfSections entries in file order. Both RVA helpers below search it, so
      /// it must be filled before any RVA is resolved.
      /// </summary>
      public List<IMAGE_SECTION_HEADER> IMAGE_SECTION_HEADER_List;
      /// <summary>
      /// False unless the export directory RVA resolved to a nonzero file offset and its header
      /// could be read. Exports and IMAGE_EXPORT_DIRECTORY are meaningful only when this is true.
      /// </summary>
      public bool HasExports;
      public IMAGE_EXPORT_DIRECTORY IMAGE_EXPORT_DIRECTORY;
      public Exports Exports;
      /// <summary>
      /// False unless the resource directory RVA resolved and the root directory was read.
      /// Resources stays default, with all its fields null, otherwise.
      /// </summary>
      public bool HasResources;
      public IMAGE_RESOURCE_DIRECTORY IMAGE_RESOURCE_DIRECTORY;
      public Resources Resources;

      /// <summary>
      /// Maps an RVA to a file offset using the first section whose raw-data range holds it.
      /// Example: with VirtualAddress 0x1000, SizeOfRawData 0x400 and PointerToRawData 0x600, rva
      /// 0x1234 gives 0x600 + 0x234 = 0x834, while rva 0x1400 falls outside because the upper bound
      /// is exclusive.
      /// </summary>
      public uint GetFileOffsetFromRVA(uint rva) {
        foreach ( IMAGE_SECTION_HEADER header in IMAGE_SECTION_HEADER_List ) {
          if ( rva >= header.VirtualAddress && rva < (header.VirtualAddress + header.SizeOfRawData) ) {
            return (header.PointerToRawData + (rva - header.VirtualAddress));
          }
        }
        // Zero is the "not found" result, and callers treat a zero offset as an absent table.
        return 0;
      }

      /// <summary>
      /// Same section search as GetFileOffsetFromRVA, but returns the start of the matching
      /// section's raw data instead of the exact position. In the example above it gives 0x600 for
      /// any rva from 0x1000 to 0x13FF. Resource entry offsets are added to this base.
      /// </summary>
      public uint GetSectionFileOffsetFromRVA(uint rva) {
        foreach ( IMAGE_SECTION_HEADER header in IMAGE_SECTION_HEADER_List ) {
          if ( rva >= header.VirtualAddress && rva < (header.VirtualAddress + header.SizeOfRawData) ) {
            return (header.PointerToRawData);
          }
        }
        return 0;
      }
    }

    /// <summary>
    /// Sequential layout with Pack = 1 makes the marshalled struct match the byte layout on disk,
    /// so ReadStruct can fill it straight from the file. The same holds for every packed struct
    /// below.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IMAGE_DOS_HEADER {      // DOS .EXE header
      public ushort e_magic; // Magic number
      public ushort e_cblp; // Bytes on last page of file
      public ushort e_cp; // Pages in file
      public ushort e_crlc; // Relocations
      public ushort e_cparhdr; // Size of header in paragraphs
      public ushort e_minalloc; // Minimum extra paragraphs needed
      public ushort e_maxalloc; // Maximum extra paragraphs needed
      public ushort e_ss; // Initial (relative) SS value
      public ushort e_sp; // Initial SP value
      public ushort e_csum; // Checksum
      public ushort e_ip; // Initial IP value
      public ushort e_cs; // Initial (relative) CS value
      public ushort e_lfarlc; // File address of relocation table
      public ushort e_ovno; // Overlay number
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
      public ushort[] e_res; // Reserved words
      public ushort e_oemid; // OEM identifier (for e_oeminfo)
      public ushort e_oeminfo; // OEM information; e_oemid specific
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
      public ushort[] e_res2; // Reserved words
      /// <summary>
      /// _Load seeks to this value to find the PE file header, so it is the only field here that
      /// steers parsing.
      /// </summary>
      public Int32 e_lfanew; // File address of new exe header
    }

    public const ushort IMAGE_DOS_SIGNATURE = 0x5A4D; // MZ
    public const uint IMAGE_NT_SIGNATURE = 0x00004550; // PE00
    public const ushort IMAGE_OPT_SIGNATURE = 0x010B; // Win32 (32 Bit)
    public const ushort IMAGE_OPT_SIGNATURE64 = 0x020B; // Win64 (64 Bit)

    /// <summary>
    /// High bit of a resource directory entry field. When NameOrID has it set, the rest is a name
    /// offset rather than a numeric ID. When DataOffset has it set, the rest points to a
    /// subdirectory rather than a data entry.
    /// </summary>
    private const uint BIT31 = 0x80000000;

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IMAGE_FILE_HEADER {
      /// <summary>
      /// Read as part of this struct, so the four signature bytes at e_lfanew come before Machine,
      /// and _Load compares this field with IMAGE_NT_SIGNATURE.
      /// </summary>
      public uint Magic;    // should be == IMAGE_NT_SIGNATURE
      public ushort Machine;
      public ushort NumberOfSections;
      public uint TimeDateStamp;
      public uint PointerToSymbolTable;
      public uint NumberOfSymbols;
      public ushort SizeOfOptionalHeader;
      public ushort Characteristics;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IMAGE_DATA_DIRECTORY {
      public UInt32 VirtualAddress;
      public UInt32 Size;
    }

    /// <summary>
    /// Indexes into DataDirectory. _Load uses only the export (0) and resource (2) slots.
    /// </summary>
    public const int IMAGE_NUMBEROF_DIRECTORY_ENTRIES = 16;
    public const int IMAGE_DIRECTORY_ENTRY_EXPORT = 0; // Export Directory
    public const int IMAGE_DIRECTORY_ENTRY_IMPORT = 1; // Import Directory
    public const int IMAGE_DIRECTORY_ENTRY_RESOURCE = 2; // Resource Directory
    public const int IMAGE_DIRECTORY_ENTRY_EXCEPTION = 3; // Exception Directory
    public const int IMAGE_DIRECTORY_ENTRY_SECURITY = 4; // Security Directory
    public const int IMAGE_DIRECTORY_ENTRY_BASERELOC = 5; // Base Relocation Table
    public const int IMAGE_DIRECTORY_ENTRY_DEBUG = 6; // Debug Directory
    public const int IMAGE_DIRECTORY_ENTRY_ARCHITECTURE = 7; // Architecture Specific Data
    public const int IMAGE_DIRECTORY_ENTRY_GLOBALPTR = 8; // RVA of GP
    public const int IMAGE_DIRECTORY_ENTRY_TLS = 9; // TLS Directory
    public const int IMAGE_DIRECTORY_ENTRY_LOAD_CONFIG = 10; // Load Configuration Directory
    public const int IMAGE_DIRECTORY_ENTRY_BOUND_IMPORT = 11; // Bound Import Directory in headers
    public const int IMAGE_DIRECTORY_ENTRY_IAT = 12; // Import Address Table
    public const int IMAGE_DIRECTORY_ENTRY_DELAY_IMPORT = 13; // Delay Load Import Descriptors
    public const int IMAGE_DIRECTORY_ENTRY_COM_DESCRIPTOR = 14; // COM Runtime descriptor

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IMAGE_OPTIONAL_HEADER32 {
      public ushort Magic;
      public byte MajorLinkerVersion;
      public byte MinorLinkerVersion;
      public uint SizeOfCode;
      public uint SizeOfInitializedData;
      public uint SizeOfUninitializedData;
      public uint AddressOfEntryPoint;
      public uint BaseOfCode;
      public uint BaseOfData;
      public uint ImageBase;
      public uint SectionAlignment;
      public uint FileAlignment;
      public ushort MajorOperatingSystemVersion;
      public ushort MinorOperatingSystemVersion;
      public ushort MajorImageVersion;
      public ushort MinorImageVersion;
      public ushort MajorSubsystemVersion;
      public ushort MinorSubsystemVersion;
      public uint Win32VersionValue;
      public uint SizeOfImage;
      public uint SizeOfHeaders;
      public uint CheckSum;
      public ushort Subsystem;
      public ushort DllCharacteristics;
      public uint SizeOfStackReserve;
      public uint SizeOfStackCommit;
      public uint SizeOfHeapReserve;
      public uint SizeOfHeapCommit;
      public uint LoaderFlags;
      public uint NumberOfRvaAndSizes;

      /// <summary>
      /// The directory array has a fixed length of 16, whatever NumberOfRvaAndSizes says, so
      /// indexing slots 0 and 2 never goes out of range.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = IMAGE_NUMBEROF_DIRECTORY_ENTRIES)]
      public IMAGE_DATA_DIRECTORY[] DataDirectory;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IMAGE_OPTIONAL_HEADER64 {
      public ushort Magic;
      public byte MajorLinkerVersion;
      public byte MinorLinkerVersion;
      public uint SizeOfCode;
      public uint SizeOfInitializedData;
      public uint SizeOfUninitializedData;
      public uint AddressOfEntryPoint;
      public uint BaseOfCode;
      public uint BaseOfData;
      public UInt64 ImageBase;
      public uint SectionAlignment;
      public uint FileAlignment;
      public ushort MajorOperatingSystemVersion;
      public ushort MinorOperatingSystemVersion;
      public ushort MajorImageVersion;
      public ushort MinorImageVersion;
      public ushort MajorSubsystemVersion;
      public ushort MinorSubsystemVersion;
      public uint Win32VersionValue;
      public uint SizeOfImage;
      public uint SizeOfHeaders;
      public uint CheckSum;
      public ushort Subsystem;
      public ushort DllCharacteristics;
      public ulong SizeOfStackReserve;
      public ulong SizeOfStackCommit;
      public ulong SizeOfHeapReserve;
      public ulong SizeOfHeapCommit;
      public uint LoaderFlags;
      public uint NumberOfRvaAndSizes;

      [MarshalAs(UnmanagedType.ByValArray, SizeConst = IMAGE_NUMBEROF_DIRECTORY_ENTRIES)]
      public IMAGE_DATA_DIRECTORY[] DataDirectory;
    }

    public const ushort IMAGE_SIZEOF_SHORT_NAME = 8;

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IMAGE_SECTION_HEADER {
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
      public byte[] NameRaw;
      /// <summary>
      /// Named for both meanings the shared field can hold. The RVA helpers never read it and rely
      /// on SizeOfRawData instead.
      /// </summary>
      public UInt32 PhysicalAddressAndVirtualSize; // not initializeded in win32 if this holds virtual address it uses misc.VirtualSize instead
      public UInt32 VirtualAddress;
      public UInt32 SizeOfRawData;
      public UInt32 PointerToRawData;
      public UInt32 PointerToRelocations;
      public UInt32 PointerToLinenumbers;
      public UInt16 NumberOfRelocations;
      public UInt16 NumberOfLinenumbers;
      public UInt32 Characteristics;

      /// <summary>
      /// Builds the name from the 8 raw bytes, dropping every zero byte and not only the trailing
      /// padding. A name filling all 8 bytes has no terminator and still comes out whole.
      /// </summary>
      public string Name {
        get {
          List<byte> allNotNullChars = new List<byte>();
          foreach ( var letter in NameRaw ) {
            if ( letter != 0 ) {
              allNotNullChars.Add(letter);
            }
          }
          return (new System.Text.ASCIIEncoding()).GetString(allNotNullChars.ToArray());
        }
      }
    }

    // Image Export Directory

    public struct Exports {
      /// <summary>
      /// Resolved from the export directory's Name RVA in _Load.
      /// </summary>
      public string DLLName;
      /// <summary>
      /// One entry per name RVA in the AddressOfNames array, in array order. Ordinals and function
      /// addresses are not collected.
      /// </summary>
      public List<string> FunctionNamesList;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IMAGE_EXPORT_DIRECTORY {
      public UInt32 Characteristics;
      public UInt32 TimeDateStamp;
      public UInt16 MajorVersion;
      public UInt16 MinorVersion;
      public UInt32 Name;
      public UInt32 Base;
      public UInt32 NumberOfFunctions;
      public UInt32 NumberOfNames;
      public UInt32 AddressOfFunctions; // RVA from base of image
      public UInt32 AddressOfNames; // RVA from base of image
      public UInt32 AddressOfNameOrdinals; // RVA from base of image
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IMAGE_RESOURCE_DIRECTORY {
      public UInt32 Characteristics;
      public UInt32 TimeDateStamp;
      public UInt16 MajorVersion;
      public UInt16 MinorVersion;
      public UInt16 NumberOfNamedEntries;
      public UInt16 NumberOfIdEntries;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IMAGE_RESOURCE_DIRECTORY_ENTRY {
      public UInt32 NameOrID;
      public UInt32 DataOffset;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IMAGE_RESOURCE_DATA_ENTRY {
      public UInt32 OffsetToData;
      public UInt32 Size;
      public UInt32 CodePage;
      public UInt32 Reserved;
    }

    // the Microsoft provided standard resources:
    public struct Resources {
      // from MSDN-Help:
      // Each resource type has an assigned numeric identifier. The following list shows the predefined resource
      // types and their numeric identifiers:
      //     RT_ACCELERATOR                 = 9
      //     RT_ANICURSOR                   = 21
      //     RT_ANIICON                     = 22
      //     RT_BITMAP                      = 2
      //     RT_CURSOR                      = 1
      //     RT_DIALOG                      = 5
      //     RT_DLGINCLUDE                  = 17
      //     RT_FONT                        = 8
      //     RT_FONTDIR                     = 7
      //     RT_GROUP_CURSOR                = 12 = RT_CURSOR + 11
      //     RT_GROUP_ICON                  = 14 = RT_ICON + 11
      //     RT_HTML                        = 23
      //     RT_ICON                        = 3
      //     RT_MANIFEST                    = 24
      //     RT_MENU                        = 4
      //     RT_MESSAGETABLE                = 11
      //     RT_PLUGPLAY                    = 19
      //     RT_RCDATA                      = 10
      //     RT_STRING                      = 6
      //     RT_VERSION                     = 16
      //     RT_VXD                         = 20
      public ResourcesDictionary Cursors; // Type-ID: 1 / RT_CURSOR
      public ResourcesDictionary Bitmaps; // Type-ID: 2 / RT_BITMAP
      public ResourcesDictionary Icons;  // Type-ID: 3 / RT_ICON
      public ResourcesDictionary Menus;  // Type-ID: 4 / RT_MENU
      public ResourcesDictionary Dialogs;  // Type-ID: 5 / RT_DIALOG
      public ResourcesDictionary StringTables;  // Type-ID: 6 / RT_STRING
      public ResourcesDictionary FontDirectories;  // Type-ID: 7 / RT_FONTDIR
      public ResourcesDictionary Fonts;  // Type-ID: 8 / RT_FONT
      public ResourcesDictionary Accelerators;  // Type-ID: 9 / RT_ACCELERATOR
      public ResourcesDictionary UnformattedResourceData;  // Type-ID: 10 / RT_RCDATA (named: Application-Defined)
      public ResourcesDictionary MessageTable;  // Type-ID: 11 / RT_MESSAGETABLE
      public ResourcesDictionary GroupCursor;  // Type-ID: 12 / RT_GROUP_CURSOR
      public ResourcesDictionary GroupIcon;  // Type-ID: 14 / RT_GROUP_ICON
      public ResourcesDictionary versionInformation;  // Type-ID: 16 / RT_VERSION
      /// <summary>
      /// Created whenever resources exist. Receives every top-level type whose ID has no field of
      /// its own (13, 15, 17 and above) and every named type, in the order the root directory lists
      /// them.
      /// </summary>
      public List<ResourcesDictionary> UserDefinedList;  // all other (not yet mentioned incl. RT_HTML, RT_PLUGPLAY, RT_VXD)
    }

    /// <summary>
    /// One node of the resource tree, built by _Resources_GetResourcesDictionary. Type decides
    /// which fields hold data: Dictionary nodes use IMAGE_RESOURCE_DIRECTORY and
    /// SubDictionariesList, Resource nodes use IMAGE_RESOURCE_DATA_ENTRY and ResourceData.
    /// </summary>
    public class ResourcesDictionary {
      public IMAGE_RESOURCE_DIRECTORY_ENTRY Entry;
      /// <summary>
      /// Null for named entries, whose Name is then left empty. Otherwise it holds the numeric ID,
      /// and Name is its decimal text.
      /// </summary>
      public uint? ID;
      public string Name;

      public TypeEnum Type;
      public IMAGE_RESOURCE_DIRECTORY IMAGE_RESOURCE_DIRECTORY; // TypeEnum.Dictionary
      public List<ResourcesDictionary> SubDictionariesList; // TypeEnum.Dictionary
      public IMAGE_RESOURCE_DATA_ENTRY IMAGE_RESOURCE_DATA_ENTRY; // TypeEnum.Resource

      /// <summary>
      /// File offset of the raw resource bytes and the file to read them from. These are set only
      /// for Resource nodes, through SetInternalRescourceDataInfo.
      /// </summary>
      private uint _resourceDataStartFileOffset;
      private FileObject _file;
      private byte[] _resourceData;

      /// <summary>
      /// Must be called before ResourceData is first read. Without it, _file stays null and
      /// ResourceData returns null.
      /// </summary>
      public void SetInternalRescourceDataInfo(uint resourceDataStartFileOffset, FileObject file) {
        _resourceDataStartFileOffset = resourceDataStartFileOffset;
        _file = file;
      }

      /// <summary>
      /// Reads Size bytes at the stored offset on first access and caches them, so later calls
      /// return the same array without touching the file. Dictionary nodes never get a file and
      /// always return null.
      /// </summary>
      public byte[] ResourceData {
        get {
          if ( _resourceData == null && _file != null ) {
            _resourceData = _file.ReadBytes(_resourceDataStartFileOffset, (int)IMAGE_RESOURCE_DATA_ENTRY.Size);
          }
          return _resourceData;
        }
      }

      /// <summary>
      /// Dictionary nodes always have a non-null SubDictionariesList, because the builder creates
      /// it before any early return, so the Count here is safe for nodes made by this class.
      /// </summary>
      public override string ToString() {
        if ( Type == TypeEnum.Dictionary ) {
          return string.Format("Dictionary: \"{0}\" ({1} Entries)", Name, SubDictionariesList.Count);
        } else {
          return string.Format("Resource: \"{0}\"  ", Name);
        }
      }

      public enum TypeEnum {
        Dictionary,
        Resource,
      }
    }

    // ICON gibberish
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GroupIconDir {
      public ushort Reserved0; // Reserved (must be 0)
      public ushort Type;  // Resource Type (1 for icons)
      public ushort ImageCount; // How many images we have
    }

    // struct for GROUP icons (RT_GROUP_ICON resource type)
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GroupIconDirEntry {
      /// <summary>
      /// Copied one to one into IconFileDirEntry by ExtractIcon. Only the last field differs
      /// between the two layouts.
      /// </summary>
      public byte Width;  // Width
      public byte Height; // Height (256 is 0)
      public byte ColourCount; // Number of colours
      public byte Reserved0; // Reserved (must be 0)
      public ushort ColourPlanes; // Number of colour planes (should be 0 or 1)
      public ushort BitsPerPixel; // Bits per pixel
      public uint SizeBitmapData; // Size of this bitmap as a WORD reference
      /// <summary>
      /// Matched against the numeric ID of the RT_ICON subdirectories to find the image bytes for
      /// this entry.
      /// </summary>
      public ushort nID;  // uresource ID in LE that we use to look up the actual icon cur somewhere else
    }

    /// <summary>
    /// Same first seven fields as GroupIconDirEntry, but ends in a 4-byte offset instead of a
    /// 2-byte ID. That makes it 16 bytes against 14, and it is the entry layout written into the
    /// ICO output.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IconFileDirEntry // this one is for non-group icons
    {
      public byte Width;  // Width
      public byte Height; // Height (256 is 0)
      public byte ColourCount; // Number of colours
      public byte Reserved0; // Reserved (must be 0)
      public ushort ColourPlanes; // Number of colour planes (should be 0 or 1)
      public ushort BitsPerPixel; // Bits per pixel
      public uint SizeBitmapData; // Size of this bitmap as a WORD reference
      /// <summary>
      /// ExtractIcon fills this with the position of the image bytes within the output array it
      /// builds, counted from the start of the array.
      /// </summary>
      public uint OffsetInFile; // offset in file/image/resource section
    }


    public override string[] Extensions { get { return new string[] { ".dll", ".exe" }; } }

    /// <summary>
    /// Rebuilt from scratch by each _Load call. Fields belonging to a stage that failed keep their
    /// default values.
    /// </summary>
    private tPEFile _peFile;
    public tPEFile PEFile { get { return _peFile; } }

    /// <summary>
    /// Shared by the recursive resource walk. An offset stays in the set only while its directory
    /// is being read, so it guards against a directory that reaches itself or an ancestor. The set
    /// is empty again after every complete walk.
    /// </summary>
    private HashSet<uint> _resourceDirectoryPath = new HashSet<uint>(); // directory offsets currently being read

    /// <summary>
    /// Each stage checks, before it reads, that the position and size are possible, and returns a
    /// short message as soon as a check fails. The caller receives an empty string only when all
    /// stages pass.
    /// </summary>
    protected override string _Load() {
      _peFile = new tPEFile();

      if ( !_file.CanRead<IMAGE_DOS_HEADER>() ) {
        return ("No PE file (too small)");
      }
      _peFile.IMAGE_DOS_HEADER = _file.ReadStruct<IMAGE_DOS_HEADER>();
      if ( _peFile.IMAGE_DOS_HEADER.e_magic != IMAGE_DOS_SIGNATURE ) {
        return ("No PE file (DOS magic)");
      }

      // e_lfanew is a signed Int32, so a negative or too-large value has to be rejected by
      // SetPosition here, before the file header is read.
      if ( !_file.SetPosition(_peFile.IMAGE_DOS_HEADER.e_lfanew) || !_file.CanRead<IMAGE_FILE_HEADER>() ) {
        return ("No PE file (PE header, too small)");
      }
      _peFile.IMAGE_FILE_HEADER = _file.ReadStruct<IMAGE_FILE_HEADER>();
      if ( _peFile.IMAGE_FILE_HEADER.Magic != IMAGE_NT_SIGNATURE ) {
        return ("No PE file (PE magic)");
      }

      // optional header:
      IMAGE_OPTIONAL_HEADER32 optHeader32; // the 32 bit version is a different struct, so read it into a differnet structure first
      optHeader32 = new IMAGE_OPTIONAL_HEADER32();
      // The bitness is chosen by SizeOfOptionalHeader, which must equal the marshalled size of one
      // of the two structs exactly. Any other size is rejected before the magic is looked at.
      if ( _peFile.IMAGE_FILE_HEADER.SizeOfOptionalHeader == Marshal.SizeOf(_peFile.IMAGE_OPTIONAL_HEADER) ) {
        if ( !_file.CanRead<IMAGE_OPTIONAL_HEADER64>() ) {
          return ("Corrupted PE file (optional header too small, 64bit)");
        }
        _peFile.IMAGE_OPTIONAL_HEADER = _file.ReadStruct<IMAGE_OPTIONAL_HEADER64>();
        _peFile.IMAGE_OPTIONAL_HEADER_Bits = 64;
      } else if ( _peFile.IMAGE_FILE_HEADER.SizeOfOptionalHeader == Marshal.SizeOf(optHeader32) ) {
        if ( !_file.CanRead<IMAGE_OPTIONAL_HEADER32>() ) {
          return ("Corrupted PE file (optional header too small, 32bit)");
        }
        optHeader32 = _file.ReadStruct<IMAGE_OPTIONAL_HEADER32>();
        // convert 32 to 64:
        _peFile.IMAGE_OPTIONAL_HEADER.Magic = optHeader32.Magic;
        _peFile.IMAGE_OPTIONAL_HEADER.MajorLinkerVersion = optHeader32.MajorLinkerVersion;
        _peFile.IMAGE_OPTIONAL_HEADER.MinorLinkerVersion = optHeader32.MinorLinkerVersion;
        _peFile.IMAGE_OPTIONAL_HEADER.SizeOfCode = optHeader32.SizeOfCode;
        _peFile.IMAGE_OPTIONAL_HEADER.SizeOfInitializedData = optHeader32.SizeOfInitializedData;
        _peFile.IMAGE_OPTIONAL_HEADER.SizeOfUninitializedData = optHeader32.SizeOfUninitializedData;
        _peFile.IMAGE_OPTIONAL_HEADER.AddressOfEntryPoint = optHeader32.AddressOfEntryPoint;
        _peFile.IMAGE_OPTIONAL_HEADER.BaseOfCode = optHeader32.BaseOfCode;
        _peFile.IMAGE_OPTIONAL_HEADER.BaseOfData = optHeader32.BaseOfData;
        // ImageBase is the one field that widens from uint to ulong. The four stack and heap sizes
        // below widen the same way.
        _peFile.IMAGE_OPTIONAL_HEADER.ImageBase = optHeader32.ImageBase;
        _peFile.IMAGE_OPTIONAL_HEADER.SectionAlignment = optHeader32.SectionAlignment;
        _peFile.IMAGE_OPTIONAL_HEADER.FileAlignment = optHeader32.FileAlignment;
        _peFile.IMAGE_OPTIONAL_HEADER.MajorOperatingSystemVersion = optHeader32.MajorOperatingSystemVersion;
        _peFile.IMAGE_OPTIONAL_HEADER.MinorOperatingSystemVersion = optHeader32.MinorOperatingSystemVersion;
        _peFile.IMAGE_OPTIONAL_HEADER.MajorImageVersion = optHeader32.MajorImageVersion;
        _peFile.IMAGE_OPTIONAL_HEADER.MinorImageVersion = optHeader32.MinorImageVersion;
        _peFile.IMAGE_OPTIONAL_HEADER.MajorSubsystemVersion = optHeader32.MajorSubsystemVersion;
        _peFile.IMAGE_OPTIONAL_HEADER.MinorSubsystemVersion = optHeader32.MinorSubsystemVersion;
        _peFile.IMAGE_OPTIONAL_HEADER.Win32VersionValue = optHeader32.Win32VersionValue;
        _peFile.IMAGE_OPTIONAL_HEADER.SizeOfImage = optHeader32.SizeOfImage;
        _peFile.IMAGE_OPTIONAL_HEADER.SizeOfHeaders = optHeader32.SizeOfHeaders;
        _peFile.IMAGE_OPTIONAL_HEADER.CheckSum = optHeader32.CheckSum;
        _peFile.IMAGE_OPTIONAL_HEADER.Subsystem = optHeader32.Subsystem;
        _peFile.IMAGE_OPTIONAL_HEADER.DllCharacteristics = optHeader32.DllCharacteristics;
        _peFile.IMAGE_OPTIONAL_HEADER.SizeOfStackReserve = optHeader32.SizeOfStackReserve;
        _peFile.IMAGE_OPTIONAL_HEADER.SizeOfStackCommit = optHeader32.SizeOfStackCommit;
        _peFile.IMAGE_OPTIONAL_HEADER.SizeOfHeapReserve = optHeader32.SizeOfHeapReserve;
        _peFile.IMAGE_OPTIONAL_HEADER.SizeOfHeapCommit = optHeader32.SizeOfHeapCommit;
        _peFile.IMAGE_OPTIONAL_HEADER.LoaderFlags = optHeader32.LoaderFlags;
        _peFile.IMAGE_OPTIONAL_HEADER.NumberOfRvaAndSizes = optHeader32.NumberOfRvaAndSizes;
        // The array reference is taken over from the 32-bit struct. Both structs use the same
        // 16-entry directory layout.
        _peFile.IMAGE_OPTIONAL_HEADER.DataDirectory = optHeader32.DataDirectory;
        // done
        _peFile.IMAGE_OPTIONAL_HEADER_Bits = 32;
      } else {
        return ("Corrupted or unknown PE file (wrong optional header size)");
      }

      // The magic has to match the bitness that the size picked. For example, a header of the
      // 32-bit size that carries the 64-bit magic is rejected.
      if ( _peFile.IMAGE_OPTIONAL_HEADER.Magic != (_peFile.IMAGE_OPTIONAL_HEADER_Bits == 64 ? IMAGE_OPT_SIGNATURE64 : IMAGE_OPT_SIGNATURE) ) {
        return ("Corrupted PE file (optional header magic)");
      }

      // header entries:
      if ( !_file.CanRead<IMAGE_SECTION_HEADER>((int)_peFile.IMAGE_FILE_HEADER.NumberOfSections) ) {
        return ("Corrupted PE file (too small, NumberOfSections)");
      }
      _peFile.IMAGE_SECTION_HEADER_List = new List<IMAGE_SECTION_HEADER>((int)_peFile.IMAGE_FILE_HEADER.NumberOfSections);
      for ( int i = 0; i < _peFile.IMAGE_FILE_HEADER.NumberOfSections; i++ ) {
        _peFile.IMAGE_SECTION_HEADER_List.Add(_file.ReadStruct<IMAGE_SECTION_HEADER>());
      }

      // export images/DLL-Header
      _peFile.HasExports = false;
      // An export RVA of 0, or one lying outside every section, resolves to 0 and is taken to mean
      // the file has no exports.
      uint exportImageOffset = _peFile.GetFileOffsetFromRVA(_peFile.IMAGE_OPTIONAL_HEADER.DataDirectory[IMAGE_DIRECTORY_ENTRY_EXPORT].VirtualAddress);
      if ( exportImageOffset != 0 ) // if we have an image, read it:
      {
        if ( !_file.SetPosition(exportImageOffset) || !_file.CanRead<IMAGE_EXPORT_DIRECTORY>() ) {
          return ("Corrupted PE file (invalid export table)");
        }
        _peFile.HasExports = true;
        _peFile.IMAGE_EXPORT_DIRECTORY = _file.ReadStruct<IMAGE_EXPORT_DIRECTORY>();

        _peFile.Exports.DLLName = _file.ReadStringSZ(_peFile.GetFileOffsetFromRVA(_peFile.IMAGE_EXPORT_DIRECTORY.Name));

        uint rvaFunctionNameOffset = _peFile.GetFileOffsetFromRVA(_peFile.IMAGE_EXPORT_DIRECTORY.AddressOfNames);
        if ( !_file.SetPosition(rvaFunctionNameOffset) ) {
          return ("Corrupted PE file (invalid rvaFunctionNames offset)");
        }
        // The first test keeps NumberOfNames times 4 bytes within int range before the value is
        // cast to int. int.MaxValue / 4 is 536870911, so any larger count is rejected without
        // overflowing the cast.
        if ( _peFile.IMAGE_EXPORT_DIRECTORY.NumberOfNames > (uint)(int.MaxValue / Marshal.SizeOf(typeof(uint)))
          || !_file.CanRead<uint>((int)_peFile.IMAGE_EXPORT_DIRECTORY.NumberOfNames) ) {
          return ("Corrupted PE file (too small, NumberOfNames)");
        }
        var rvaList = new List<uint>((int)_peFile.IMAGE_EXPORT_DIRECTORY.NumberOfNames);
        // The name RVAs are read one after another from the AddressOfNames array at the position
        // set above.
        for ( int i = 0; i < (long)_peFile.IMAGE_EXPORT_DIRECTORY.NumberOfNames; i++ ) {
          rvaList.Add(_file.ReadStruct<uint>());
        }
        _peFile.Exports.FunctionNamesList = new List<string>((int)_peFile.IMAGE_EXPORT_DIRECTORY.NumberOfNames);
        // All RVAs are collected before any string is read. This keeps the sequential array reads
        // apart from the string reads, which happen at other offsets.
        foreach ( uint rva in rvaList ) {
          _peFile.Exports.FunctionNamesList.Add(_file.ReadStringSZ(_peFile.GetFileOffsetFromRVA(rva)));
        }
      }

      // resources:
      _peFile.HasResources = false;
      // Two offsets come from the same RVA: the exact start of the root directory, which is read
      // next, and the start of its section, to which all entry offsets in the tree are added.
      uint resourceImageOffset = _peFile.GetFileOffsetFromRVA(_peFile.IMAGE_OPTIONAL_HEADER.DataDirectory[IMAGE_DIRECTORY_ENTRY_RESOURCE].VirtualAddress);
      uint resourceSectionBaseOffset = _peFile.GetSectionFileOffsetFromRVA(_peFile.IMAGE_OPTIONAL_HEADER.DataDirectory[IMAGE_DIRECTORY_ENTRY_RESOURCE].VirtualAddress);
      if ( resourceImageOffset != 0 ) {
        if ( !_file.SetPosition(resourceImageOffset) || !_file.CanRead<IMAGE_RESOURCE_DIRECTORY>() ) {
          return ("Corrupted PE file (invalid export table)");
        }
        _peFile.HasResources = true;
        _peFile.Resources.UserDefinedList = new List<ResourcesDictionary>();
        _peFile.IMAGE_RESOURCE_DIRECTORY = _file.ReadStruct<IMAGE_RESOURCE_DIRECTORY>();

        // Named entries come first and ID entries after them, but both are read into one array.
        // The count is the sum of two ushorts, at most 131070.
        var entryArray = new IMAGE_RESOURCE_DIRECTORY_ENTRY[_peFile.IMAGE_RESOURCE_DIRECTORY.NumberOfNamedEntries + _peFile.IMAGE_RESOURCE_DIRECTORY.NumberOfIdEntries];
        for ( int i = 0; i < entryArray.Length; i++ ) {
          entryArray[i] = _file.ReadStruct<IMAGE_RESOURCE_DIRECTORY_ENTRY>();
        }
        foreach ( var entry in entryArray ) {
          // Each top-level entry is routed by its type ID. If an ID occurs twice, the later entry
          // overwrites the earlier field.
          switch ( entry.NameOrID ) {
            case 1: _peFile.Resources.Cursors = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 2: _peFile.Resources.Bitmaps = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 3: _peFile.Resources.Icons = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 4: _peFile.Resources.Menus = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 5: _peFile.Resources.Dialogs = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 6: _peFile.Resources.StringTables = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 7: _peFile.Resources.FontDirectories = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 8: _peFile.Resources.Fonts = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 9: _peFile.Resources.Accelerators = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 10: _peFile.Resources.UnformattedResourceData = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 11: _peFile.Resources.MessageTable = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 12: _peFile.Resources.GroupCursor = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 14: _peFile.Resources.GroupIcon = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break;
            case 16: _peFile.Resources.versionInformation = _Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset); break; // not in standard format, or a different one...
            default:
              _peFile.Resources.UserDefinedList.Add(_Resources_GetResourcesDictionary(entry, resourceSectionBaseOffset));
              break;
          }
        }
      }

      // The empty string signals success. Every other return value is a human-readable error.
      return ("");  // error-free
    }
    /// <summary>
    /// Builds one tree node from a directory entry and recurses into subdirectories, so a standard
    /// resource tree becomes type, then name or ID, then language. It reads from the current file
    /// position for entry arrays, so each directory's entries must be read before descending.
    /// </summary>
    private ResourcesDictionary _Resources_GetResourcesDictionary(IMAGE_RESOURCE_DIRECTORY_ENTRY entry, uint resourceSectionBaseOffset) {
      var dic = new ResourcesDictionary();
      dic.Entry = entry;

      // Example: NameOrID 3 gives ID 3 and Name "3". A value of 0x80000040 has the high bit set
      // and refers to a name stored at 0x40 past the section base.
      if ( entry.NameOrID < BIT31 ) // forst 2GB indicates actual numeric id
      {
        dic.ID = entry.NameOrID;
        dic.Name = dic.ID.ToString();
      } else {
        dic.ID = null;
        dic.Name = "";
        // The mask 0xffffffff >> 1 is 0x7FFFFFFF, which clears the high bit and leaves the offset.
        _file.ReadBytes((entry.NameOrID & (0xffffffff >> 1)) + resourceSectionBaseOffset, 100); // read up to 100 bytes of name, then stop
      }

      // A clear high bit means DataOffset points to an IMAGE_RESOURCE_DATA_ENTRY, a leaf. A set
      // bit means it points to another directory.
      if ( entry.DataOffset < BIT31 ) // forst 2GB indicates reference to/directory
      {
        // end of hierarchy: the data itself
        dic.Type = ResourcesDictionary.TypeEnum.Resource;
        // DataOffset is relative to the section base, but the data entry's OffsetToData is an RVA.
        // That is why the next line resolves it through the section table and not through the
        // base.
        dic.IMAGE_RESOURCE_DATA_ENTRY = _file.ReadStruct<IMAGE_RESOURCE_DATA_ENTRY>(entry.DataOffset + resourceSectionBaseOffset);
        dic.SetInternalRescourceDataInfo(_peFile.GetFileOffsetFromRVA(dic.IMAGE_RESOURCE_DATA_ENTRY.OffsetToData), _file);
      } else {
        // another directory:
        dic.Type = ResourcesDictionary.TypeEnum.Dictionary;
        dic.SubDictionariesList = new List<ResourcesDictionary>();
        // Example: DataOffset 0x80000018 with a section base of 0x600 gives a subdirectory at file
        // offset 0x618.
        uint dirOffset = (entry.DataOffset & (0xffffffff >> 1)) + resourceSectionBaseOffset;
        // Add returns false when this offset is already open higher up on the current path. The
        // node is then returned as an empty dictionary, which breaks a loop in the tree.
        if ( !_resourceDirectoryPath.Add(dirOffset) ) {
          return dic; // directory is already open on the current path
        }
        try {
          dic.IMAGE_RESOURCE_DIRECTORY = _file.ReadStruct<IMAGE_RESOURCE_DIRECTORY>(dirOffset);

          // The entries follow the directory header directly, so they are read in sequence from
          // the position the header read left behind.
          var entryArray = new IMAGE_RESOURCE_DIRECTORY_ENTRY[dic.IMAGE_RESOURCE_DIRECTORY.NumberOfNamedEntries + dic.IMAGE_RESOURCE_DIRECTORY.NumberOfIdEntries];
          for ( int i = 0; i < entryArray.Length; i++ ) {
            entryArray[i] = _file.ReadStruct<IMAGE_RESOURCE_DIRECTORY_ENTRY>();
          }

          foreach ( var e in entryArray ) {
            // The recursion finishes each child, including its own subtree, before the next entry
            // is handled. The entries were read into the array first, so the deeper reads cannot
            // disturb them.
            dic.SubDictionariesList.Add(_Resources_GetResourcesDictionary(e, resourceSectionBaseOffset));
          }
        } finally {
          // Runs even if a read throws, so an offset never stays marked. A directory shared by two
          // separate branches is therefore still read in each branch.
          _resourceDirectoryPath.Remove(dirOffset);
        }
      }

      return dic;
    }

    /// <summary>
    /// Counts the entries in the RT_GROUP_ICON directory. Valid ExtractIcon indexes run from 0 to
    /// this count minus one.
    /// </summary>
    public int GetNumberOfIcons() {
      if ( !_peFile.HasResources || _peFile.Resources.GroupIcon == null || _peFile.Resources.GroupIcon.SubDictionariesList == null ) {
        return 0;
      }
      return _peFile.Resources.GroupIcon.SubDictionariesList.Count;
    }

    // extracts icon to an ICO-format (but does not include any color palettes)
    public byte[] ExtractIcon(int index) {
      // Both the group-icon and the icon directories are needed: the group data gives the list of
      // images, and the icon directory holds their bytes.
      if ( !_peFile.HasResources || _peFile.Resources.GroupIcon == null || _peFile.Resources.Icons == null
        || _peFile.Resources.GroupIcon.SubDictionariesList == null || _peFile.Resources.Icons.SubDictionariesList == null || index >= _peFile.Resources.GroupIcon.SubDictionariesList.Count ) {
        return null;
      }

      var groupDict = _peFile.Resources.GroupIcon.SubDictionariesList[index];
      if ( groupDict == null ) {
        return null;
      }
      // A group entry is normally a directory of language variants, and only its first variant is
      // used. A leaf found directly at this level is used as it is.
      if ( groupDict.Type == ResourcesDictionary.TypeEnum.Dictionary ) {
        if ( groupDict.SubDictionariesList == null || groupDict.SubDictionariesList.Count < 1 ) {
          return null;
        }
        groupDict = groupDict.SubDictionariesList[0];
      }
      // Reading ResourceData here triggers the lazy file read, so a leaf whose data could not be
      // loaded ends the extraction with null.
      if ( groupDict == null || groupDict.Type != ResourcesDictionary.TypeEnum.Resource || groupDict.ResourceData == null ) {
        return null;
      }

      // Wrapping the bytes in a FileObject lets the same ReadStruct calls parse the group header
      // and its entries from memory.
      Stream groupDictMemoryStream = new MemoryStream(groupDict.ResourceData);
      FileObject groupDictStream = new FileObject(groupDictMemoryStream);
      GroupIconDir iconDir = groupDictStream.ReadStruct<GroupIconDir>();
      if ( iconDir.Reserved0 != 0 && iconDir.Type != 1 ) {
        return null;
      }

      // Both arrays have ImageCount slots. groupIcons is filled from the group data, and
      // iconFileEntries is filled later with the same fields plus file offsets.
      GroupIconDirEntry[] groupIcons = new GroupIconDirEntry[iconDir.ImageCount];
      IconFileDirEntry[] iconFileEntries = new IconFileDirEntry[iconDir.ImageCount];

      for ( int a = 0; a < iconDir.ImageCount; a++ ) {
        groupIcons[a] = groupDictStream.ReadStruct<GroupIconDirEntry>();
      }

      // All group entries have been copied into groupIcons, so the in-memory reader is not needed
      // any more.
      groupDictStream.Dispose();

      // mine actual icons of correct size...
      List<byte[]> iconsInFormatTextureArray = new List<byte[]>((int)iconDir.ImageCount);
      // The images are kept in the same order as the group entries, so index a refers to the same
      // image in groupIcons, iconFileEntries and the list of image bytes.
      foreach ( GroupIconDirEntry iconEntry in groupIcons ) {
        byte[] iconsInFormatTexture = null;
        foreach ( var dict in _peFile.Resources.Icons.SubDictionariesList ) {
          // Only numbered icon entries can match, because named ones have a null ID. The first
          // entry whose ID equals nID is used.
          if ( dict.ID.HasValue && dict.ID.Value == iconEntry.nID ) {
            var singleComputerIcon = dict;
            if ( singleComputerIcon.Type == ResourcesDictionary.TypeEnum.Dictionary ) {
              if ( singleComputerIcon.SubDictionariesList == null || singleComputerIcon.SubDictionariesList.Count < 1 ) {
                // Leaving the search without image bytes makes the check below return null for the
                // whole icon, not just skip this image.
                break;
              }
              singleComputerIcon = singleComputerIcon.SubDictionariesList[0];
            }
            if ( singleComputerIcon == null || singleComputerIcon.Type != ResourcesDictionary.TypeEnum.Resource || singleComputerIcon.ResourceData == null ) {
              break;
            }
            iconsInFormatTexture = singleComputerIcon.ResourceData;
            break;
          }
        }
        // Every image named by the group must be found. One missing image makes ExtractIcon return
        // null.
        if ( iconsInFormatTexture == null ) {
          return null;
        }
        iconsInFormatTextureArray.Add(iconsInFormatTexture);
      }

      // update offsets:
      int prefixSize = StructSerializer.GetStructSize(iconDir) + iconDir.ImageCount * StructSerializer.GetStructSize(iconFileEntries[0]);
      for ( int a = 0; a < iconDir.ImageCount; a++ ) {
        iconFileEntries[a].Width = groupIcons[a].Width;
        iconFileEntries[a].Height = groupIcons[a].Height;
        iconFileEntries[a].ColourCount = groupIcons[a].ColourCount;
        iconFileEntries[a].Reserved0 = groupIcons[a].Reserved0;
        iconFileEntries[a].ColourPlanes = groupIcons[a].ColourPlanes;
        iconFileEntries[a].BitsPerPixel = groupIcons[a].BitsPerPixel;
        iconFileEntries[a].SizeBitmapData = groupIcons[a].SizeBitmapData;
        // Continuing the example: if the first image is 1128 bytes long, it starts at 38 and the
        // second starts at 38 + 1128 = 1166.
        iconFileEntries[a].OffsetInFile = (uint)prefixSize;

        // After the last image, prefixSize equals the total length of the output, which is used as
        // the list capacity below.
        prefixSize += iconsInFormatTextureArray[a].Length; // increase pointer up the next icon start position
      }

      // combine everything into one big byte array/file and return it
      List<byte> allIconByteList = new List<byte>(prefixSize);

      // The group header is reused as the ICO header unchanged, so its reserved, type and count
      // values come from the resource.
      allIconByteList.AddRange(StructSerializer.StructToBytes(iconDir));
      foreach ( IconFileDirEntry iconEntry in iconFileEntries ) {
        allIconByteList.AddRange(StructSerializer.StructToBytes(iconEntry));
      }
      foreach ( byte[] iconTexture in iconsInFormatTextureArray ) {
        allIconByteList.AddRange(iconTexture);
      }

      return allIconByteList.ToArray();
    }
  }
}
