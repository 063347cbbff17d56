/*
 * Recognizes RTF, BMP, ICO, JPEG and PNG files by reading and checking their leading headers
 * through the shared _file reader. Each check returns an empty string when the content fits the
 * format and a readable reason otherwise. Image types go through ImageFileTypeBase, whose _Load
 * calls the format-specific overload and then insists that a successful overload has set both the
 * image format and the compression kind. The icon checker goes furthest: it reads the whole image
 * directory, validates each bitmap header and palette, and rebuilds every entry as its own
 * one-image icon so a System.Drawing.Icon can be created for it. UnknownFileType accepts any file
 * without reading it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime;
using System.Runtime.InteropServices;
using System.IO;
using System.Text.RegularExpressions;

using Jalsavik.Misc;

namespace Jalsavik.FileAnalyzerNS
{
    #region plaintext

    public class RTFFileType : FileTypeBase
    {
        /// <summary>
        /// Success is an empty return string; any other string is the rejection reason shown for
        /// the file.
        /// </summary>
        protected override string _Load()
        {
            if (_file.Size < 10)
                return "No rtf file (too small)";

            string bytes = Encoding.ASCII.GetString(_file.ReadBytes(10));
            // Matches an opening brace, any run of CR/LF, then \rtf and a version digit 1 to 9, so
            // {\rtf1\ansi passes. The whole marker has to fall inside the 10 bytes read, so more
            // than four line breaks after the brace fail the match.
            bool isMatch = Regex.IsMatch(bytes, @"^\{[\r\n]*\\rtf[1-9]");

            if (!isMatch)
                return "No valid rtf header start";

            return "";
        }

        public override string[] Extensions
        {
            get { return new string[] { ".rtf" }; }
        }
    }

    #endregion

    #region binary images

    /// <summary>
    /// Base for binary image checks; the subclass overload reports format and compression through
    /// the ImageFileInfo it is handed, and its return value carries only the error text.
    /// </summary>
    public abstract class ImageFileTypeBase : FileTypeBase
    {
        protected class ImageFileInfo
        {
            public ImageFileFormat ImageFileType;
            public ImageCompression Compression;
        }

        protected abstract string _Load(ImageFileInfo imageFileInfo);

        /// <summary>
        /// A single instance, filled by the subclass during a load and exposed read-only through
        /// the two properties below.
        /// </summary>
        private ImageFileInfo _imageFileInfo = new ImageFileInfo();
        public ImageFileFormat ImageFileType
        {
            get { return _imageFileInfo.ImageFileType; }
        }
        public ImageCompression Compression
        {
            get { return _imageFileInfo.Compression; }
        }

        /// <summary>
        /// Only a successful subclass load is checked; an error result is passed through even if
        /// the info was partly set. A success that leaves either field at Unknown is treated as a
        /// coding error and thrown rather than returned as a message.
        /// </summary>
        protected override string _Load()
        {
            string result = _Load(_imageFileInfo);

            if (result != "")
                return result;
            if (_imageFileInfo.ImageFileType == ImageFileFormat.Unknown)
                throw new ProgrammingException("ImageFileType/imageFileInfo not set");
            if (_imageFileInfo.Compression == ImageCompression.Unknown)
                throw new ProgrammingException("ImageCompressionType/imageFileInfo not set");

            return "";
        }
    }

    public class BmpFileType : ImageFileTypeBase
    {
        /// <summary>
        /// Holds the headers read from the start of a .bmp file; it is recreated on every load, so
        /// after an early failure it may hold only the file header.
        /// </summary>
        public class tBmpFile
        {
            public BITMAPFILEHEADER FileHeader;
            public BITMAPINFOHEADER InfoHeader;
        }

        /// <summary>
        /// Field order and Pack = 1 make this 40 bytes, the size that the load compares against
        /// biSize.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BITMAPINFOHEADER
        {
            public enum COMPRESSION : uint
            {
                BI_RGB = 0,
                BI_RLE8 = 1,
                BI_RLE4 = 2,
                BI_BITFIELDS = 3,
                BI_JPEG = 4,
                BI_PNG = 5
            }

            public uint biSize;
            public int biWidth;
            public int biHeight;
            public UInt16 biPlanes;
            public UInt16 biBitCount;
            public COMPRESSION biCompression;
            public uint biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public uint biClrUsed;
            public uint biClrImportant;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RGBQUAD
        {
            public byte rgbBlue;
            public byte rgbGreen;
            public byte rgbRed;
            public byte rgbReserved;
        }

        /// <summary>
        /// With Pack = 1 this is 14 bytes, with no padding after bfType, so it maps onto the first
        /// bytes of the file.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BITMAPFILEHEADER
        {
            public UInt16 bfType;
            public uint bfSize;
            public UInt16 bfReserved1;
            public UInt16 bfReserved2;
            public uint bfOffBits;
        }

        private tBmpFile _bmpFile;

        public override string[] Extensions
        {
            get { return new string[] { ".bmp" }; }
        }

        public tBmpFile BmpFile
        {
            get { return _bmpFile; }
        }

        protected override string _Load(ImageFileInfo imageFileInfo)
        {
            // Each CanRead guard comes before its ReadStruct, so a truncated file yields a message
            // instead of a read failure; the info header is read from where the file header ended.
            _bmpFile = new tBmpFile();
            if (!_file.CanRead<BITMAPFILEHEADER>())
                return "No bmp file (too small)";

            _bmpFile.FileHeader = _file.ReadStruct<BITMAPFILEHEADER>();
            // The type marker must match and both reserved words must be zero.
            if (_bmpFile.FileHeader.bfType != 0x4D42 ||
                _bmpFile.FileHeader.bfReserved1 != 0 ||
                _bmpFile.FileHeader.bfReserved2 != 0)
                return "Invalid file type header";

            if (!_file.CanRead<BITMAPINFOHEADER>())
                return "No bmp file (too small)";

            _bmpFile.InfoHeader = _file.ReadStruct<BITMAPINFOHEADER>();
            // Only the 40-byte header is accepted; a file with a larger header declares a
            // different biSize and is rejected here, before its compression field is used.
            if (_bmpFile.InfoHeader.biSize != StructSerializer.GetStructSize(_bmpFile.InfoHeader))
                return "Invalid info type header (wrong size, perhaps newer version)";

            // Compression values not listed are reported as an invalid file.
            switch (_bmpFile.InfoHeader.biCompression)
            {
                case BITMAPINFOHEADER.COMPRESSION.BI_JPEG:
                    imageFileInfo.ImageFileType = ImageFileFormat.Jpeg;
                    imageFileInfo.Compression = ImageCompression.LossyCompression;
                    break;
                case BITMAPINFOHEADER.COMPRESSION.BI_PNG:
                    imageFileInfo.ImageFileType = ImageFileFormat.PNG;
                    imageFileInfo.Compression = ImageCompression.LosslessCompression;
                    break;
                case BITMAPINFOHEADER.COMPRESSION.BI_RGB:
                    imageFileInfo.ImageFileType = ImageFileFormat.Bitmap;
                    imageFileInfo.Compression = ImageCompression.Uncompressed;
                    break;
                // RLE and bitfield layouts still count as plain bitmaps, but with lossless
                // compression; BI_RGB alone is reported as uncompressed.
                case BITMAPINFOHEADER.COMPRESSION.BI_RLE8:
                case BITMAPINFOHEADER.COMPRESSION.BI_RLE4:
                case BITMAPINFOHEADER.COMPRESSION.BI_BITFIELDS:
                    imageFileInfo.ImageFileType = ImageFileFormat.Bitmap;
                    imageFileInfo.Compression = ImageCompression.LosslessCompression;
                    break;
                default:
                    return "Unsupported bmp compression: " + _bmpFile.InfoHeader.biCompression.ToString();
            }

            return "";
        }
    }

    public class IconFileType : ImageFileTypeBase
    {
        #region structs

        /// <summary>
        /// The header plus one IconEntry per directory slot, in directory order.
        /// </summary>
        public class tIconFile
        {
            public Header Header;
            public List<IconEntry> IconsList;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Header
        {
            public UInt16 Reserved0;
            public UInt16 Type;
            public UInt16 ImageCount;
        }

        /// <summary>
        /// A 16-byte directory record; a Width or Height byte of 0 stands for 256 pixels.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DictionaryEntry
        {
            public byte Width;
            public byte Height;
            public byte ColorCount;
            public byte Reserved0;
            public UInt16 ColorPlanes;
            public UInt16 BitsPerPixel;
            public uint SizeBitmapData;
            public uint OffsetInFile;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BITMAPINFOHEADER
        {
            public enum COMPRESSION : uint
            {
                BI_RGB = 0,
                BI_RLE8 = 1,
                BI_RLE4 = 2,
                BI_BITFIELDS = 3,
                BI_JPEG = 4,
                BI_PNG = 5
            }

            public uint biSize;
            public int biWidth;
            public int biHeight;
            public UInt16 biPlanes;
            public UInt16 biBitCount;
            public COMPRESSION biCompression;
            public uint biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public uint biClrUsed;
            public uint biClrImportant;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RGBQUAD
        {
            public byte rgbBlue;
            public byte rgbGreen;
            public byte rgbRed;
            public byte rgbReserved;
        }

        /// <summary>
        /// Per-image state gathered during the load. Width and Height are the directory sizes with
        /// 0 already expanded to 256, and Icon is set only in the last pass.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class IconEntry
        {
            public DictionaryEntry DictionaryEntry;
            public int Width, Height;
            public BITMAPINFOHEADER BITMAPINFOHEADER;
            public List<RGBQUAD> RGBQUADList;
            public Icon Icon;
        }

        #endregion

        private tIconFile _iconFile;

        public override string[] Extensions
        {
            get { return new string[] { ".ico" }; }
        }

        public tIconFile IconFile
        {
            get { return _iconFile; }
        }

        /// <summary>
        /// Runs three passes: read and bounds-check the directory, validate each image's bitmap
        /// header and palette, then build a System.Drawing.Icon for each image. Any failed check
        /// returns a message and ends the load.
        /// </summary>
        protected override string _Load(ImageFileInfo imageFileInfo)
        {
            _iconFile = new tIconFile();

            if (!_file.CanRead<Header>())
                return "No icon file (too small)";

            #region read iconfile properties

            _iconFile.Header = _file.ReadStruct<Header>();
            // ImageCount is unsigned, so the <= 0 test rejects only a count of zero.
            if (_iconFile.Header.Reserved0 != 0x0000 ||
                _iconFile.Header.Type != 0x0001 ||
                _iconFile.Header.ImageCount <= 0)
                return "Invalid file type header";

            // Read dictionary
            if (!_file.CanRead<DictionaryEntry>(_iconFile.Header.ImageCount))
                return "Corrupted file header: ImageCount";

            // CanRead above confirmed that all ImageCount records fit, so the loop reads them back
            // to back without further size checks.
            _iconFile.IconsList = new List<IconEntry>();

            for (int i = 0; i < _iconFile.Header.ImageCount; i++)
            {
                IconEntry icon = new IconEntry();

                DictionaryEntry dictEntry = _file.ReadStruct<DictionaryEntry>();
                // Written so that neither side can wrap. SizeBitmapData is first limited to the
                // file size, then the offset is compared with the room left: size 1000 in a
                // 5000-byte file allows offsets up to 4000.
                if (dictEntry.SizeBitmapData > _file.Size ||
                    dictEntry.OffsetInFile > _file.Size - dictEntry.SizeBitmapData)
                    return "Invalid icon dictionary entry (offset/size)";

                icon.DictionaryEntry = dictEntry;

                // Put a proper value for width and height of icon
                icon.Width = (dictEntry.Width != 0) ? dictEntry.Width : 256;
                icon.Height = (dictEntry.Height != 0) ? dictEntry.Height : 256;

                _iconFile.IconsList.Add(icon);
            }

            #endregion

            #region check icons

            foreach (IconEntry icon in _iconFile.IconsList)
            {
                // Reads the first four bytes of the image data as an int. For a bitmap image this
                // is its BITMAPINFOHEADER size; for an embedded PNG it is the start of the
                // signature.
                int headerSize = _file.ReadStruct<int>(icon.DictionaryEntry.OffsetInFile);
                // A PNG-compressed image (signature 89 50 4E 47) holds no BITMAPINFOHEADER to check.
                if (headerSize == 0x474E5089)
                    continue;
                // Rejects headers shorter than the 40 bytes the struct read below needs; a larger
                // biSize is allowed and is skipped further down.
                if (headerSize < Marshal.SizeOf(icon.BITMAPINFOHEADER))
                    return "Invalid BITMAPINFOHEADER size (too small)";

                icon.BITMAPINFOHEADER = _file.ReadStruct<BITMAPINFOHEADER>(icon.DictionaryEntry.OffsetInFile);
                _file.ReadBytes(icon.DictionaryEntry.OffsetInFile, 100);
                // The header width must equal the directory width, after 0 has become 256.
                if (icon.BITMAPINFOHEADER.biWidth != icon.Width)
                    return "BITMAPINFOHEADER.biWidth is wrong";

                // The height counts the colour rows plus the same number of mask rows, so a 32x32
                // entry needs a biHeight of 64.
                if (icon.BITMAPINFOHEADER.biHeight != 2 * icon.Height)
                    return "BITMAPINFOHEADER.biHeight is wrong";
                // Moves the read position past the header, whatever its declared size, so the
                // palette is read from the first byte after it.
                _file.SetPosition(icon.DictionaryEntry.OffsetInFile + icon.BITMAPINFOHEADER.biSize);

                icon.RGBQUADList = new List<RGBQUAD>();

                // Only paletted BI_RGB images, with 8 bits per pixel or fewer, carry a colour
                // table here.
                if (icon.BITMAPINFOHEADER.biCompression == BITMAPINFOHEADER.COMPRESSION.BI_RGB &&
                    icon.BITMAPINFOHEADER.biBitCount <= 8)
                {
                    int colorCount = (int)icon.BITMAPINFOHEADER.biClrUsed;
                    // A biClrUsed of zero, or one so large that the int cast made it negative,
                    // falls back to 2^bpp, e.g. 16 colours for 4 bpp. The result is then capped at
                    // 256.
                    if (colorCount <= 0)
                        colorCount = (1 << icon.BITMAPINFOHEADER.biBitCount);
                    // ICON does not support more than 256 colors
                    if (colorCount > 256)
                        colorCount = 256;

                    // Bounds-checks the whole table before any entry is read.
                    if (!_file.CanRead<RGBQUAD>(colorCount))
                        return "Cannot read all RGBQUADs for icon";
                    for (int c = 0; c < colorCount; c++)
                    {
                        RGBQUAD rgb = _file.ReadStruct<RGBQUAD>();
                        icon.RGBQUADList.Add(rgb);
                    }
                }

                // Only BI_RGB bitmaps pass; any other compression ends the load. PNG images were
                // skipped by the continue above and never reach this switch.
                switch (icon.BITMAPINFOHEADER.biCompression)
                {
                    case BITMAPINFOHEADER.COMPRESSION.BI_RGB:
                        {
                            int rowSize = (((icon.BITMAPINFOHEADER.biWidth * icon.BITMAPINFOHEADER.biBitCount) >> 3) + 3) & ~3;
                            int rowMaskSize = ((icon.BITMAPINFOHEADER.biWidth >> 3) + 3) & ~3;

                            int bitmapDataCalculatedSize = (rowSize * icon.Height) + (rowMaskSize * icon.Height);
                            int bitmapDataSize = (int)icon.BITMAPINFOHEADER.biSizeImage;
                            if (bitmapDataSize == 0)
                                bitmapDataSize = bitmapDataCalculatedSize;
                        }
                        break;
                    default:
                        return "unsupported BITMAPINFOHEADER.biCompression found: " + icon.BITMAPINFOHEADER.biCompression.ToString();
                }
            }

            #endregion

            // create icons
            foreach (IconEntry icon in _iconFile.IconsList)
            {
                // Builds a stand-alone single-image icon in memory: a 6-byte header, one 16-byte
                // directory record, then this image's bytes copied from the original file.
                List<byte> iconBytes = new List<byte>();
                Header fileHeader = new Header();
                fileHeader.Type = 1;
                fileHeader.ImageCount = 1;
                iconBytes.AddRange(StructSerializer.StructToBytes(fileHeader));
                DictionaryEntry dictEntry = icon.DictionaryEntry;
                // In the copy, the image data starts right after the header and the record, 6 + 16
                // = 22 bytes in, so the offset is rewritten and the size kept. The original offset
                // is still used below to copy the bytes.
                dictEntry.OffsetInFile = (uint)(iconBytes.Count + Marshal.SizeOf(dictEntry));
                iconBytes.AddRange(StructSerializer.StructToBytes(dictEntry));
                iconBytes.AddRange(_file.ReadBytes(icon.DictionaryEntry.OffsetInFile, (int)icon.DictionaryEntry.SizeBitmapData));

                MemoryStream stream = new MemoryStream(iconBytes.ToArray());
                // The Icon constructor parses the rebuilt bytes; if it throws, the exception
                // leaves _Load instead of becoming a returned message.
                icon.Icon = new Icon(stream);
                stream.Close();
            }

            // The whole file is reported as uncompressed icon data, even when some entries were
            // embedded PNGs.
            imageFileInfo.ImageFileType = ImageFileFormat.Icon;
            imageFileInfo.Compression = ImageCompression.Uncompressed;

            return "";
        }
    }

    public class JpegFileType : ImageFileTypeBase
    {
        public class tJpegFile
        {
            public JFIFHEAD Header;
        }

        /// <summary>
        /// Two raw bytes read most significant first, so bytes FF D8 give 0xFFD8 whatever the host
        /// byte order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct WORD_BE
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            byte[] _rawValue;
            public ushort Value
            {
                get
                {
                    return (ushort)((_rawValue[0] << 8) | _rawValue[1]);
                }
            }

            /// <summary>
            /// Lets header fields be compared directly with ushort constants such as 0xFFD8.
            /// </summary>
            public static implicit operator UInt16(WORD_BE value)
            {
                return value.Value;
            }

            public override string ToString()
            {
                return String.Format("{0} (0x{1})", Value.ToString(), Value.ToString("x4"));
            }
        }

        /// <summary>
        /// The start of a JFIF file: the SOI marker, the APP0 marker and the opening fields of the
        /// APP0 segment, 20 bytes with Pack = 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct JFIFHEAD
        {
            public WORD_BE SOI;
            public WORD_BE APP0;
            public WORD_BE Length;
            /// <summary>
            /// The five identifier bytes are marshaled into a string, so JFIF followed by a zero
            /// byte compares equal to "JFIF".
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
            public string Identifier;
            public WORD_BE Version;
            public Byte Units;
            public WORD_BE Xdensity;
            public WORD_BE Ydensity;
            public Byte XThumbnail;
            public Byte YThumbnail;
        }

        private tJpegFile _jpegFile;

        public override string[] Extensions
        {
            get { return new string[] { ".jpeg", ".jpg" }; }
        }

        public tJpegFile JpegFile
        {
            get { return _jpegFile; }
        }

        protected override string _Load(ImageFileInfo imageFileInfo)
        {
            _jpegFile = new tJpegFile();
            if (!_file.CanRead<JFIFHEAD>())
                return "No jpeg file (too small)";

            _jpegFile.Header = _file.ReadStruct<JFIFHEAD>();
            // Only files whose first segment after SOI is a JFIF APP0 are accepted; a JPEG that
            // starts with any other segment fails here.
            if (_jpegFile.Header.SOI != 0xFFD8 ||
                _jpegFile.Header.APP0 != 0xFFE0 ||
                _jpegFile.Header.Identifier != "JFIF")
                return "Invalid file type header";

            imageFileInfo.ImageFileType = ImageFileFormat.Jpeg;
            imageFileInfo.Compression = ImageCompression.LossyCompression;
            return "";
        }
    }

    public class PngFileType : ImageFileTypeBase
    {
        public class tPngFile
        {
            public PNGSIGNATURE Signature;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PNGSIGNATURE
        {
            /// <summary>
            /// The expected first eight bytes, read as one ulong, so a single comparison checks the
            /// whole signature.
            /// </summary>
            public const ulong SIGNATURE = 0x0A1A0A0D474E5089;
            public ulong Signature;
        }

        private tPngFile _pngFile;

        public override string[] Extensions
        {
            get { return new string[] { ".png" }; }
        }

        public tPngFile PngFile
        {
            get { return _pngFile; }
        }

        protected override string _Load(ImageFileInfo imageFileInfo)
        {
            _pngFile = new tPngFile();
            if (!_file.CanRead<PNGSIGNATURE>())
                return "No png file (too small)";

            _pngFile.Signature = _file.ReadStruct<PNGSIGNATURE>();
            if (_pngFile.Signature.Signature != PNGSIGNATURE.SIGNATURE)
                return "Invalid file type header signature";

            imageFileInfo.ImageFileType = ImageFileFormat.PNG;
            imageFileInfo.Compression = ImageCompression.LosslessCompression;
            
            return "";
        }
    }

    #endregion

    #region unknown

    /// <summary>
    /// Fallback type: its load always succeeds and reads nothing from the file.
    /// </summary>
    public class UnknownFileType : FileTypeBase
    {
        protected override string _Load()
        {
            return "";
        }
    }

    #endregion
}
