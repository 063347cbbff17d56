/*
 * Draws the same help content tree as the HTML renderer directly into a read-only rich text box.
 * Each render clears the box and brackets its work with BeginUpdate and EndUpdate. Inside that, it
 * walks the tree recursively, appending text runs and formatting each run through the selection
 * that the append leaves behind. A counter of consecutive line breaks is reset by every text
 * append and raised by every break, so headings and blocks can avoid piling up blank lines. Links
 * appear as underlined blue text, and images are left out.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Jalsavik.Controls;

namespace Jalsavik.Help
{
    public class HelpRichTextBox : RichTextBoxEx, IHelpRenderer
    {
        #region Public

        public HelpRichTextBox()
            : base()
        {
            BorderStyle = BorderStyle.None;
            Multiline = true;
            ReadOnly = true;

            BackColor = System.Drawing.SystemColors.Window;

            ScrollBars = RichTextBoxScrollBars.Vertical;

            // The fonts are created once per control and shared by all runs. Header sizes fall
            // from 20 to 12 points, and body text is 12 points.
            _header0Font = new Font("Garamond", 20, FontStyle.Bold);
            _header1Font = new Font("Garamond", 17, FontStyle.Bold);
            _header2Font = new Font("Garamond", 14, FontStyle.Bold);
            _header3Font = new Font("Garamond", 12, FontStyle.Bold);
            _headerJalsavikFont = new Font("Garamond", 9, FontStyle.Italic);
            _textFont = new Font("Garamond", 12, FontStyle.Regular);
            _textBoldFont = new Font("Garamond", 12, FontStyle.Bold);
            _textItalicFont = new Font("Garamond", 12, FontStyle.Italic);
        }

        /// <summary>
        /// Clears the box and leaves it empty. The other overloads fall back to it when given null.
        /// </summary>
        public void Render()
        {
            _StartRendering();
            _FinishRendering();
        }

        public void Render(HelpDocument doc)
        {
            if (doc == null)
            {
                // returning empty instead
                Render();
                return;
            }

            // Every render calls _StartRendering first and _FinishRendering last, so Clear and
            // BeginUpdate are always matched by EndUpdate and Refresh.
            _StartRendering();

            // Header: a small gray right-aligned line, then the centered document name, each
            // followed by a line break.
            _Add("Jalsavik HelpFile", Color.Gray, _headerJalsavikFont, TextAlign.Right, true);
            _Add(doc.Name, Color.DarkBlue, _header0Font, TextAlign.Center, true);

            _NewLine();
            
            _AddContent(doc.Content);

            // Footer: a separator and a notice, centered in the small gray font, written after the
            // content.
            _Add(@"_________________________", Color.Gray, _headerJalsavikFont, TextAlign.Center, true);
            _Add(@"© 2oo8 Jalsavik Software", Color.Gray, _headerJalsavikFont, TextAlign.Center, true);

            _FinishRendering();
        }

        public void Render(ContentBase content)
        {
            if (content == null)
            {
                Render();
                return;
            }

            _StartRendering();

            // A single element is rendered without header or footer.
            _AddContent(content);

            _FinishRendering();
        }

        #endregion

        #region Private

        private Font _header0Font;
        private Font _header1Font;
        private Font _header2Font;
        private Font _header3Font;
        private Font _headerJalsavikFont;
        private Font _textFont;
        private Font _textBoldFont;
        private Font _textItalicFont;
        /// <summary>
        /// Counts the line breaks appended since the last text. _Add sets it to 0, and each break
        /// appended by _NewLine adds 1.
        /// </summary>
        private int _newLineCount;

        private void _StartRendering()
        {
            Clear();

            BeginUpdate();
        }

        private void _FinishRendering()
        {
            EndUpdate();
            Refresh();
        }

        /// <summary>
        /// Recursive walk that appends one element and then its sub-contents, in order. Text styles
        /// map to fonts and colors; any type or enum value without a branch throws
        /// ProgrammingException.
        /// </summary>
        private void _AddContent(ContentBase content)
        {
            if (content is ContentText)
            {
                ContentText c = (ContentText)content;

                // Do content specific conversion
                switch (c.Style)
                {
                    case ContentText.StyleEnum.Normal:
                        _Add(c.Text, Color.Black, _textFont, false);
                        break;
                    case ContentText.StyleEnum.Bold:
                        // Mono draws a bold run over the text after it: there bold text takes the regular font
                        if (Type.GetType("Mono.Runtime") != null) goto case ContentText.StyleEnum.Normal;
                        _Add(c.Text, Color.Black, _textBoldFont, false);
                        break;
                    case ContentText.StyleEnum.Italic:
                        _Add(c.Text, Color.Black, _textItalicFont, false);
                        break;
                    case ContentText.StyleEnum.H1:
                        // Headings add space only straight after text. With _newLineCount at 0, an
                        // H1 gets two breaks; after a line break has already been written it gets
                        // none, because the check is against 0.
                        if (_newLineCount == 0)
                        {
                            _NewLine(2);
                        }
                        _Add(c.Text, Color.DarkBlue, _header1Font, true);
                        break;
                    case ContentText.StyleEnum.H2:
                        if (_newLineCount == 0)
                        {
                            _NewLine(2);
                        }
                        _Add(c.Text, Color.DarkBlue, _header2Font, true);
                        break;
                    case ContentText.StyleEnum.H3:
                        if (_newLineCount == 0)
                        {
                            _NewLine(1);
                        }
                        _Add(c.Text, Color.DarkBlue, _header3Font, true);
                        break;
                    case ContentText.StyleEnum.LineBreak:
                        _NewLine();
                        break;
                    default:
                        throw new ProgrammingException("unknown ContentText.StyleEnum");
                }
            }
            else if (content is ContentBlock)
            {
                ContentBlock cb = (ContentBlock)content;

                // Marks where the block's text starts, so that after its children are appended the
                // whole block, heading included, can be selected and formatted at once.
                int textPos = this.Text.Length;

                switch (cb.Type)
                {
                    case ContentBlock.TypeEnum.Info:
                        // Info, Warning and OsHint first write a centered heading after up to two
                        // breaks, then jump to the Normal case to render the children.
                        _NewLine(2);
                        _Add("Info:", Color.DarkBlue, _header2Font, TextAlign.Center, true);
                        goto case ContentBlock.TypeEnum.Normal;
                    case ContentBlock.TypeEnum.Warning:
                        _NewLine(2);
                        _Add("Warning:", Color.OrangeRed, _header2Font, TextAlign.Center, true);
                        goto case ContentBlock.TypeEnum.Normal;
                    case ContentBlock.TypeEnum.OsHint:
                        _NewLine(2);
                        _Add("OS hint:", Color.Orange, _header2Font, TextAlign.Center, true);
                        goto case ContentBlock.TypeEnum.Normal;
                    case ContentBlock.TypeEnum.Normal:
                    case ContentBlock.TypeEnum.Button:

                        foreach (ContentBase c in content.SubContents)
                        {
                            _AddContent(c);
                        }

                        // Convert content - depends on block type
                        SelectionStart = textPos;
                        // Selects everything appended since textPos, so the colors set below cover
                        // the heading and every nested run and replace their own colors. A Warning
                        // block, for example, ends up OrangeRed throughout.
                        SelectionLength = this.Text.Length - SelectionStart;

                        switch (cb.Type)
                        {
                            case ContentBlock.TypeEnum.Info:
                                SelectionColor = Color.Blue;
                                goto case ContentBlock.TypeEnum.Normal;
                            case ContentBlock.TypeEnum.Warning:
                                SelectionColor = Color.OrangeRed;
                                goto case ContentBlock.TypeEnum.Normal;
                            case ContentBlock.TypeEnum.OsHint:
                                SelectionColor = Color.Orange;
                                goto case ContentBlock.TypeEnum.Normal;
                            case ContentBlock.TypeEnum.Button:
                                // Button blocks keep their text colors and get a silver background
                                // instead.
                                SelectionBackColor = Color.Silver;
                                goto case ContentBlock.TypeEnum.Normal;
                            case ContentBlock.TypeEnum.Normal:
                                // Collapses the selection at the end of the text so the formatted
                                // range stops with the block. Non-inline blocks then close with up
                                // to two breaks.
                                SelectionStart = this.Text.Length;
                                SelectionLength = 0;

                                if (!cb.Inline) {
                                    _NewLine(2);
                                }
                                break;
                            default:
                                throw new ProgrammingException("unknown ContentBase.Type");
                        }
                        break;
                    default:
                        throw new ProgrammingException("unknown ContentBase.Type");
                }
            }
            else if (content is ContentLink)
            {
                ContentLink l = (ContentLink)content;

                // Only the link text is shown; the link's target is not used here.
                _Add(l.Text, Color.Blue, _textFont, TextAlign.Center, UnderlineStyle.Underline, false);
            }
            else if (content is ContentList)
            {
                foreach (ContentBase c in content.SubContents)
                {
                    // Each item is preceded by a bullet in the body font. The list adds no breaks
                    // of its own, so items run together unless an item ends in one.
                    _Add("\u2022 ", Color.Black, _textFont, false);
                    _AddContent(c);
                }
            }
            else if (content is ContentImage)
            {
                // A text box shows no images; the image is left out.
            }
            else
            {
                throw new ProgrammingException("unknown content element found ({0})", content.GetType().Name);
            }
        }

        /// <summary>
        /// Base of the _Add chain. It appends the text, optionally one break, and then selects the
        /// new run including that break, so callers can format it through the Selection properties.
        /// Resetting _newLineCount records that text, not a break, was written last; a break added
        /// here then sets the count to 1.
        /// </summary>
        private void _Add(string text, bool newLine)
        {
            _newLineCount = 0;

            int begin = this.Text.Length;

            AppendText(text);

            if (newLine)
            {
                _NewLine();
            }

            SelectionStart = begin;
            SelectionLength = this.Text.Length - begin;
        }

        private void _Add(string text)
        {
            _Add(text, false);
        }

        /// <summary>
        /// Each overload calls the next simpler one, then sets one more property on the selection
        /// it left. Color and font apply to the run and its trailing break alike.
        /// </summary>
        private void _Add(string text, Color color, Font font, bool newLine)
        {
            _Add(text, newLine);

            SelectionColor = color;
            SelectionFont = font;
        }

        private void _Add(string text, Color color, Font font, TextAlign alignment, bool newLine)
        {
            _Add(text, color, font, newLine);

            SelectionAlignment = alignment;
        }

        private void _Add(string text, Color color, Font font, TextAlign alignment, UnderlineStyle underlineStyle, bool newLine)
        {
            _Add(text, color, font, alignment, newLine);

            SelectionUnderlineStyle = UnderlineStyle.Hairline;
        }

        /// <summary>
        /// With maxCount above 0, nothing is added if at least maxCount breaks already follow the
        /// last text; otherwise the loop appends maxCount breaks. With maxCount -1, the do-while
        /// runs once, so exactly one break is added. For example, right after text _NewLine(2) adds
        /// two breaks, and a second _NewLine(2) adds none.
        /// </summary>
        private void _NewLine(bool preserveSelection, int maxCount)
        {
            int tmpMaxCount = maxCount;

            if (maxCount > 0)
            {
                if (_newLineCount >= maxCount)
                {
                    return;
                }
            }

            do
            {
                int oldSelectionStart = 0;
                int oldSelectionLength = 0;

                // When asked, the caller's selection is saved and restored around the append, so a
                // run selected for formatting stays selected.
                if (preserveSelection)
                {
                    oldSelectionStart = SelectionStart;
                    oldSelectionLength = SelectionLength;
                }

                // Sets the body font at the empty end of the text before appending, so the break
                // is written in body font rather than in the previous run's font.
                SelectionStart = this.Text.Length;
                SelectionLength = 0;

                SelectionFont = _textFont;
                AppendText(Environment.NewLine);

                if (preserveSelection)
                {
                    SelectionStart = oldSelectionStart;
                    SelectionLength = oldSelectionLength;
                }

                _newLineCount++;
            } while (--tmpMaxCount > 0);
        }

        private void _NewLine(int maxCount)
        {
            _NewLine(false, maxCount );
        }

        /// <summary>
        /// Unlimited form: each call adds one break.
        /// </summary>
        private void _NewLine(bool preserveSelection)
        {
            _NewLine(preserveSelection, -1);
        }

        private void _NewLine()
        {
            _NewLine(false, -1);
        }

        #endregion
    }
}
