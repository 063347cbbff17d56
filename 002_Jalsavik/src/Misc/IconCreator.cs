/*
 * Builds a multi-image .ico file from System.Drawing images. AddImage turns each image into a
 * private IconEntry, which at once copies out its BITMAPINFOHEADER, palette, bottom-up pixel rows
 * and AND mask as byte arrays; unsupported sizes and depths, and repeated size/depth pairs, are
 * rejected. CreateIcon then writes the 6-byte header and one 16-byte directory record per image,
 * with offsets accumulated in list order. It finally writes each image's data in that same order,
 * so every offset matches where its bytes land.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Jalsavik.Misc
{
    public class IconCreator
    {
        #region structs

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Header
        {
            public UInt16 Reserved0;
            public UInt16 Type;
            public UInt16 ImageCount;
        }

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

        #endregion

        /// <summary>
        /// Images in insertion order; this order fixes both the directory order and the data order
        /// in the output.
        /// </summary>
        private List<IconEntry> _iconsList;

        public IconCreator()
        {
            _iconsList = new List<IconEntry>();
        }

        public void AddImage(Image image)
        {
            AddImage(image, Color.Empty);
        }

        /// <summary>
        /// The entry is fully built, including the pixel and mask copies, before the duplicate
        /// check. Two entries may share a size only if their bit depths differ.
        /// </summary>
        public void AddImage(Image image, Color transarentColor)
        {
            IconEntry ie = new IconEntry(image, transarentColor);
            foreach (IconEntry ieList in _iconsList)
            {
                if (ieList.Size == ie.Size && ieList.Bpp == ie.Bpp)
                    throw new IconCreatorException("an icon with the same size/bpp has been already added");
            }

            _iconsList.Add(ie);
        }

        public void CreateIcon(Stream outputStream)
        {
            BinaryStream s = new BinaryStream(outputStream, false);

            Header fileHeader = new Header();
            fileHeader.Reserved0 = 0;
            fileHeader.Type = 1;
            fileHeader.ImageCount = (ushort)_iconsList.Count;
            s.Write(fileHeader);

            // Image data starts after the header and all records, at 6 + 16 per image (e.g. 38
            // bytes for two images); each record then advances the offset by its own data size.
            int offset = StructSerializer.GetStructSize(typeof(Header)) +
                _iconsList.Count * StructSerializer.GetStructSize(typeof(DictionaryEntry));
            foreach (IconEntry ie in _iconsList)
            {
                DictionaryEntry de = ie.GetDictionaryEntry(offset);
                s.Write(de);
                offset += (int)de.SizeBitmapData;
            }
            // Must follow the same order as the record loop, because each record's offset assumed
            // this sequence.
            foreach (IconEntry ie in _iconsList)
            {
                s.WriteBytes(ie.GetCompleteIconData());
            }
        }

        /// <summary>
        /// Holds one image already serialized into the four blocks of an icon image; Size and Bpp
        /// serve the duplicate check.
        /// </summary>
        private class IconEntry
        {
            private Bitmap _bitmap;
            private Size _size;
            private int _bpp;
            private BITMAPINFOHEADER _bitmapInfoHeader;
            private byte[] _bitmapInfoHeaderData;
            private byte[] _paletteData;
            private byte[] _bitmapData;
            private int _bitmapDataStride;
            private byte[] _maskData;
            private int _maskDataStride;

            public Size Size
            {
                get { return _size; }
            }
            public int Bpp
            {
                get { return _bpp; }
            }

            public IconEntry(Image image, Color transarentColor)
            {
                // An image that is not a Bitmap is redrawn into a new Bitmap, and the pixel-format
                // switch below works on that copy's format.
                _bitmap = image as Bitmap;
                if (_bitmap == null)
                {
                    _bitmap = new Bitmap(image);
                }

                _size = _bitmap.Size;
                // Sides from 16 to 256 pixels are accepted; 256 still fits the directory byte
                // because it is stored as 0.
                if (_size.Width < 16 || _size.Width > 256 ||
                    _size.Height < 16 || _size.Height > 256)
                    throw new IconCreatorException("invalid size");

                // Only these four formats are mapped; any other, such as 16 bpp or 32 bpp without
                // alpha, is rejected.
                switch (_bitmap.PixelFormat)
                {
                    case PixelFormat.Format4bppIndexed:
                        _bpp = 4;
                        break;
                    case PixelFormat.Format8bppIndexed:
                        _bpp = 8;
                        break;
                    case PixelFormat.Format24bppRgb:
                        _bpp = 24;
                        break;
                    case PixelFormat.Format32bppArgb:
                        _bpp = 32;
                        break;
                    default:
                        throw new IconCreatorException("invalid color depth");
                }

                _bitmapInfoHeader = new BITMAPINFOHEADER();
                _bitmapInfoHeader.biSize = (uint)StructSerializer.GetStructSize(typeof(BITMAPINFOHEADER));
                _bitmapInfoHeader.biWidth = _size.Width;
                _bitmapInfoHeader.biHeight = _size.Height << 1; // contains mask
                _bitmapInfoHeader.biPlanes = 1;
                _bitmapInfoHeader.biBitCount = (ushort)_bpp;
                _bitmapInfoHeader.biCompression = BITMAPINFOHEADER.COMPRESSION.BI_RGB;
                _bitmapInfoHeader.biSizeImage = 0;
                _bitmapInfoHeader.biXPelsPerMeter = 0;
                _bitmapInfoHeader.biYPelsPerMeter = 0;
                _bitmapInfoHeader.biClrUsed = 0;
                _bitmapInfoHeader.biClrImportant = 0;
                // Serialized once here and reused both for the size in GetDictionaryEntry and for
                // the output in GetCompleteIconData.
                _bitmapInfoHeaderData = StructSerializer.StructToBytes(_bitmapInfoHeader);

                // Each palette colour becomes a 4-byte blue, green, red, zero entry; an empty
                // palette yields no palette bytes.
                Color[] palette = _bitmap.Palette.Entries;
                List<byte> paletteList = new List<byte>(palette.Length * StructSerializer.GetStructSize(typeof(RGBQUAD)));
                RGBQUAD rgbquad = new RGBQUAD();
                rgbquad.rgbReserved = 0;
                foreach (Color palEntry in palette)
                {
                    rgbquad.rgbRed = palEntry.R;
                    rgbquad.rgbGreen = palEntry.G;
                    rgbquad.rgbBlue = palEntry.B;
                    paletteList.AddRange(StructSerializer.StructToBytes(rgbquad));
                }
                _paletteData = paletteList.ToArray();

                // Width * _bpp is evaluated before the shift, so this is the row size in bytes
                // rounded up to 4: a 17-pixel 24 bpp row is 51 bytes, stored as 52.
                _bitmapDataStride = _Align4Bytes(_size.Width * _bpp >> 3);
                _bitmapData = new byte[_bitmapDataStride * _bitmap.Height];
                BitmapData bmpData = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                    ImageLockMode.ReadOnly, _bitmap.PixelFormat);

                // The row copy below assumes GDI+ uses the same stride; any other stride rejects
                // the image.
                if (bmpData.Stride != _bitmapDataStride)
                    throw new IconCreatorException("invalid bitmap data stride");
                // Icon bitmaps are stored bottom-up, so output row i comes from source row Height
                // - 1 - i; at height 16, row 0 is copied from row 15.
                for (int i = 0; i < _size.Height; i++)
                {
                    IntPtr dataPtr = PtrHelper.Offset(bmpData.Scan0, (_size.Height - i - 1) * _bitmapDataStride);
                    Marshal.Copy(dataPtr, _bitmapData, i * _bitmapDataStride, _bitmapDataStride);
                }
                _bitmap.UnlockBits(bmpData);

                // One bit per pixel, rounded up to whole bytes and then to a multiple of 4: width
                // 16 gives 2 bytes, padded to 4.
                _maskDataStride = _Align4Bytes((_size.Width + 7) >> 3);
                _maskData = new byte[_maskDataStride * _bitmap.Height];

                // With no transparent colour the mask stays all zero, so no pixel is masked out.
                if (!transarentColor.IsEmpty)
                {
                    for (int y = 0; y < _size.Height; y++)
                    {
                        for (int x = 0; x < _size.Width; x++)
                        {
                            Color pixelColor = _bitmap.GetPixel(x, y);
                            // A pixel counts as transparent if its ARGB equals the chosen colour,
                            // or if both it and the chosen colour have zero alpha, whatever their
                            // RGB.
                            if (pixelColor.ToArgb() == transarentColor.ToArgb() ||
                                (pixelColor.A == 0 && transarentColor.A == 0))
                            {
                                // pixel is transparent
                                int offset = (_size.Height - y - 1) * _maskDataStride + (x >> 3);
                                // The most significant bit is the leftmost pixel, so x = 10 lands
                                // in byte 1 as bit 0x20; the row index is flipped to match the
                                // bottom-up pixel data.
                                byte bit = (byte)(1 << (7 - (x & 7)));
                                _maskData[offset] |= bit;
                            }
                        }
                    }
                }
            }

            private int _Align4Bytes(int value)
            {
                return (value + 3) & ~3;
            }

            public DictionaryEntry GetDictionaryEntry(int startOffset)
            {
                DictionaryEntry de = new DictionaryEntry();

                // The byte cast turns 256 into 0, the value the icon format uses for 256, and
                // IconFileType expands it back when reading.
                de.Width = (byte)_size.Width;
                de.Height = (byte)_size.Height;
                switch (_bpp)
                {
                    // Only 4 bpp records a colour count (16); 8, 24 and 32 bpp store 0.
                    case 4: de.ColorCount = 1 << 4; break;
                    default: de.ColorCount = 0; break;
                }
                de.Reserved0 = 0;
                de.ColorPlanes = 1;
                de.BitsPerPixel = (ushort)_bpp;
                // Must equal the length of GetCompleteIconData's output, because CreateIcon adds
                // it to the running offset.
                de.SizeBitmapData = (uint)(_bitmapInfoHeaderData.Length + _paletteData.Length + _bitmapData.Length + _maskData.Length);
                de.OffsetInFile = (uint)startOffset;

                return de;
            }

            public byte[] GetCompleteIconData()
            {
                List<byte> fullData = new List<byte>(_bitmapInfoHeaderData.Length + _paletteData.Length + _bitmapData.Length + _maskData.Length);
                fullData.AddRange(_bitmapInfoHeaderData);
                fullData.AddRange(_paletteData);
                fullData.AddRange(_bitmapData);
                fullData.AddRange(_maskData);

                return fullData.ToArray();
            }
        }
    }

    /// <summary>
    /// Thrown by IconCreator when an image has an unsupported size, colour depth or stride, or
    /// repeats a size and depth already added.
    /// </summary>
    public class IconCreatorException : JalsavikException
    {
        public IconCreatorException(string message)
            : base(message) { }
        public IconCreatorException(string message, params object[] args)
            : base(message, args) { }
    }
}
