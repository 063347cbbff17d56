/*
 * Extends the WinForms RichTextBox with nestable redraw suspension, a TextAlign view of paragraph
 * alignment, and a separate underline style and color for the selection. On Windows the underline
 * members read and write the CHARFORMAT2 underline-type byte through EM_GETCHARFORMAT and
 * EM_SETCHARFORMAT. The style sits in the low nibble of that byte and the color in the high
 * nibble, so each setter first reads the current byte to keep the other half. Off Windows the
 * style maps onto the selection font's Underline flag and the color is ignored. BeginUpdate and
 * EndUpdate share one counter, so only the outermost pair toggles WM_SETREDRAW.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Jalsavik.Controls
{
    /// <summary>
    /// Paragraph alignment of the selection.
    /// </summary>
    public enum TextAlign
    {
        Left,
        Right,
        Center
    }

    /// <summary>
    /// Underline types of the selection; the values are RichEdit's CFU_* codes.
    /// </summary>
    public enum UnderlineStyle : byte
    {
        None = 0,
        Underline = 1,
        SingleWave = 8,
        Hairline = 10
    }

    /// <summary>
    /// Underline colors; RichEdit takes the color index in the high nibble of the underline type.
    /// </summary>
    public enum UnderlineColor : byte
    {
        Black = 0x00,
        Red = 0x50
    }

    /// <summary>
    /// RichTextBox with update suspension, alignment by TextAlign and underline style and color.
    /// On Windows these go through RichEdit messages; elsewhere (Mono) redraw is not suspended,
    /// every underline style becomes the font's plain underline and the color is not shown.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        /// <summary>
        /// Message and flag values passed to SendMessage; CFM_UNDERLINETYPE in dwMask limits both
        /// get and set to the bUnderlineType field.
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;
        private const int EM_GETCHARFORMAT = 0x0400 + 58;
        private const int EM_SETCHARFORMAT = 0x0400 + 68;
        private const int SCF_SELECTION = 0x0001;
        private const uint CFM_UNDERLINETYPE = 0x00800000;

        /// <summary>
        /// Managed mirror of the RichEdit CHARFORMAT2 structure: field order and sizes must match
        /// it, because cbSize is computed from this layout and RichEdit reads the fields by offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct CHARFORMAT2
        {
            public int cbSize;
            public uint dwMask;
            public uint dwEffects;
            public int yHeight;
            public int yOffset;
            public int crTextColor;
            public byte bCharSet;
            public byte bPitchAndFamily;
            /// <summary>
            /// The face name is marshaled inline as 32 UTF-16 characters, matching the fixed array
            /// of the native structure under CharSet.Unicode.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szFaceName;
            public short wWeight;
            public short sSpacing;
            public int crBackColor;
            public int lcid;
            public int dwReserved;
            public short sStyle;
            public short wKerning;
            public byte bUnderlineType;
            public byte bAnimation;
            public byte bRevAuthor;
            public byte bReserved1;
        }

        /// <summary>
        /// Overload for the character-format messages: the struct goes by reference so that
        /// EM_GETCHARFORMAT can fill it in.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref CHARFORMAT2 lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Evaluated once per process; Win32NT selects the RichEdit message path, and any other
        /// platform uses the managed font fallback.
        /// </summary>
        private static readonly bool _isWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// Nesting depth of BeginUpdate calls; it never goes below zero because EndUpdate ignores
        /// unmatched calls.
        /// </summary>
        private int _updateCount;
        private bool _extendRichTextBoxEx;

        #region "Props"

        /// <summary>
        /// True while a RichTextBoxExExtender strip is attached to this box; the extender sets it.
        /// </summary>
        [DefaultValue(false)]
        public bool ExtendRichTextBoxEx
        {
            get { return _extendRichTextBoxEx; }
            set
            {
                // Repaints only when the value actually changes.
                if (_extendRichTextBoxEx != value)
                {
                    _extendRichTextBoxEx = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Hidden from the designer and not serialized, since it reflects the current selection
        /// rather than a stored setting.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new TextAlign SelectionAlignment
        {
            get
            {
                switch (base.SelectionAlignment)
                {
                    case HorizontalAlignment.Right:
                        return TextAlign.Right;
                    case HorizontalAlignment.Center:
                        return TextAlign.Center;
                    default:
                        return TextAlign.Left;
                }
            }
            set
            {
                // Any value other than Right and Center sets Left, including integers cast to
                // TextAlign.
                switch (value)
                {
                    case TextAlign.Right:
                        base.SelectionAlignment = HorizontalAlignment.Right;
                        break;
                    case TextAlign.Center:
                        base.SelectionAlignment = HorizontalAlignment.Center;
                        break;
                    default:
                        base.SelectionAlignment = HorizontalAlignment.Left;
                        break;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UnderlineStyle SelectionUnderlineStyle
        {
            get
            {
                // Without RichEdit messages only the plain underline exists; a null SelectionFont,
                // as with mixed fonts in the selection, reads as None.
                if (!_isWindows)
                    return SelectionFont != null && SelectionFont.Underline ? UnderlineStyle.Underline : UnderlineStyle.None;

                // The low nibble is the style; for example, a stored byte 0x58 gives 0x08, which
                // is SingleWave.
                return (UnderlineStyle)(_GetUnderlineType() & 0x0F);
            }
            set
            {
                if (!_isWindows)
                {
                    // Every style other than None becomes the font's plain underline.
                    _SetManagedUnderline(value != UnderlineStyle.None);
                    return;
                }

                // Read-modify-write keeps the color nibble: with 0x50 (Red) stored, setting
                // Hairline (10) writes 0x5A.
                _SetUnderlineType((byte)((_GetUnderlineType() & 0xF0) | (byte)value));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UnderlineColor SelectionUnderlineColor
        {
            get
            {
                if (!_isWindows)
                    return UnderlineColor.Black;

                // The high nibble is the color; for example, 0x58 gives 0x50, which is Red.
                return (UnderlineColor)(_GetUnderlineType() & 0xF0);
            }
            set
            {
                if (!_isWindows)
                    return;

                // Keeps the style nibble: with SingleWave (8) stored, setting Red writes 0x58.
                _SetUnderlineType((byte)((_GetUnderlineType() & 0x0F) | (byte)value));
            }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Stops redrawing until the matching EndUpdate; calls nest.
        /// </summary>
        public void BeginUpdate()
        {
            // Counts even before the handle exists, so that a later EndUpdate still balances.
            _updateCount++;

            // Only the first of nested calls stops redrawing; without a handle there is no window
            // to suspend.
            if (_updateCount == 1 && _isWindows && IsHandleCreated)
                SendMessage(Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Ends a BeginUpdate; the outermost call redraws the box.
        /// </summary>
        public void EndUpdate()
        {
            // An EndUpdate without a matching BeginUpdate is ignored, which keeps the counter at
            // zero or above.
            if (_updateCount == 0)
                return;

            _updateCount--;

            // Only the outermost EndUpdate re-enables drawing (wParam 1) and invalidates, so that
            // changes made while suspended become visible; Invalidate runs on every platform.
            if (_updateCount == 0)
            {
                if (_isWindows && IsHandleCreated)
                    SendMessage(Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
                Invalidate();
            }
        }

        private byte _GetUnderlineType()
        {
            CHARFORMAT2 cf = new CHARFORMAT2();
            cf.cbSize = Marshal.SizeOf(typeof(CHARFORMAT2));
            // Requests only the underline type; every other field of the struct stays zeroed.
            cf.dwMask = CFM_UNDERLINETYPE;
            // SCF_SELECTION as wParam reads the format of the current selection; bUnderlineType
            // comes back as the combined style-and-color byte.
            SendMessage(Handle, EM_GETCHARFORMAT, new IntPtr(SCF_SELECTION), ref cf);
            return cf.bUnderlineType;
        }

        private void _SetUnderlineType(byte underlineType)
        {
            CHARFORMAT2 cf = new CHARFORMAT2();
            cf.cbSize = Marshal.SizeOf(typeof(CHARFORMAT2));
            // RichEdit applies only the underline type, because dwMask names nothing else; the
            // zeroed fields do not overwrite the selection's other formatting.
            cf.dwMask = CFM_UNDERLINETYPE;
            cf.bUnderlineType = underlineType;
            SendMessage(Handle, EM_SETCHARFORMAT, new IntPtr(SCF_SELECTION), ref cf);
        }

        private void _SetManagedUnderline(bool underline)
        {
            // Falls back to the control's Font when SelectionFont is null, for example with mixed
            // fonts in the selection.
            System.Drawing.Font font = SelectionFont ?? Font;
            System.Drawing.FontStyle style = underline
                ? font.Style | System.Drawing.FontStyle.Underline
                : font.Style & ~System.Drawing.FontStyle.Underline;

            // A new Font is made only when the underline flag really changes, and the other style
            // bits, such as bold and italic, are kept.
            if (style != font.Style)
                SelectionFont = new System.Drawing.Font(font, style);
        }

        #endregion
    }
}
