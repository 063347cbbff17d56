/*
 * Draws a small round question-mark control and shows help for the control it is attached to. It
 * finds the help id by walking up its parents to the first SectionBase with a non-empty help path,
 * then asks the IDE manager to show that id as a popup. Setting AssociatedControl moves the event
 * hooks from the old control to the new one. After that, F1 on that control and a click on the
 * button both end in ShowHelp, and size or location changes of that control move the button. The
 * hover flag set on mouse enter and leave only changes the fill colour on the next repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Small "?" button beside a control: shows the help of that control (the section's help document,
    /// block named after the control, else the whole document) from the program's help file; F1 on the
    /// control does the same.
    /// </summary>
    internal class HelpButton : Control
    {
        /// <summary>
        /// The control whose F1, size and location events are hooked; the setter keeps exactly one
        /// subscription per event on it.
        /// </summary>
        private Control _associatedControl;
        /// <summary>
        /// True while the mouse is over the button; OnPaint reads it to pick the brighter fill.
        /// </summary>
        private bool _hover;

        public HelpButton()
        {
            // Not selectable, so clicking the button does not move focus onto it.
            SetStyle(ControlStyles.Selectable, false);
            // SupportsTransparentBackColor is required for the transparent BackColor below;
            // ResizeRedraw repaints the circle whenever the size changes.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            Cursor = Cursors.Help;
            TabStop = false;
        }

        protected override Size DefaultSize
        {
            get { return new Size(16, 16); }
        }

        [DefaultValue(null)]
        public Control AssociatedControl
        {
            get { return _associatedControl; }
            set
            {
                // Unhooking the old control first stops a replaced control from still opening this
                // help or moving the button; assigning the same control again still leaves one
                // subscription per event.
                if (_associatedControl != null)
                {
                    _associatedControl.HelpRequested -= new HelpEventHandler(_associatedControl_HelpRequested);
                    _associatedControl.SizeChanged -= new EventHandler(_associatedControl_Moved);
                    _associatedControl.LocationChanged -= new EventHandler(_associatedControl_Moved);
                }
                _associatedControl = value;
                if (_associatedControl != null)
                {
                    _associatedControl.HelpRequested += new HelpEventHandler(_associatedControl_HelpRequested);
                    _associatedControl.SizeChanged += new EventHandler(_associatedControl_Moved);
                    _associatedControl.LocationChanged += new EventHandler(_associatedControl_Moved);
                }
            }
        }

        /// <summary>The help id: the owning section's help path, with "#ControlName" when the help file has such a block.</summary>
        public string HelpPath
        {
            get
            {
                string path = null;
                // The loop stops at the first ancestor section with a non-empty help path, so an
                // inner section wins over the sections around it.
                for (Control c = Parent; c != null && path == null; c = c.Parent)
                {
                    SectionBase section = c as SectionBase;
                    if (section != null && !string.IsNullOrEmpty(section.HelpPath))
                        path = section.HelpPath;
                }
                // Example: section path "/reference/advanced/services" and control "uxAccount"
                // give "/reference/advanced/services#uxAccount" when the help file has content for
                // that block, otherwise the bare path.
                if (path == null || _associatedControl == null || string.IsNullOrEmpty(_associatedControl.Name))
                    return path;
                string block = path + "#" + _associatedControl.Name;
                return PM.Get.IdeManager.HelpFile.GetContent(block) != null ? block : path;
            }
        }

        public void ShowHelp()
        {
            string path = HelpPath;
            // Null means no ancestor section has a help path; this is logged and nothing is shown.
            if (path == null)
            {
                Log.Warning("HelpButton {0}: not inside a section with a help path", Name);
                return;
            }
            PM.Get.IdeManager.ShowHelp(IdeManager.HelpType.Popup, path, this);
        }

        /// <summary>The button stays just right of its control (same container) when that one grows or moves.</summary>
        private void _associatedControl_Moved(object sender, EventArgs e)
        {
            // Left is in parent coordinates, so the button moves only when both share a parent;
            // example: the control's Right at 300 puts the button's Left at 304.
            if (_associatedControl.Parent != null && _associatedControl.Parent == Parent)
                Left = _associatedControl.Right + 4;
        }

        private void _associatedControl_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Marking the request handled keeps F1 from also raising HelpRequested on the parent
            // controls.
            hlpevent.Handled = true;
            ShowHelp();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowHelp();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hover = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Example: a 16x16 button gives d = 14, a circle at (1,1), and a font of max(6, 7.7) =
            // 7.7 pixels; below d = 4 nothing is drawn.
            int d = Math.Min(Width, Height) - 2;
            if (d < 4) return;
            Rectangle circle = new Rectangle((Width - d) / 2, (Height - d) / 2, d, d);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush b = new SolidBrush(_hover ? Color.RoyalBlue : Color.SteelBlue))
                e.Graphics.FillEllipse(b, circle);
            using (Font f = new Font(Font.FontFamily, Math.Max(6f, d * 0.55f), FontStyle.Bold, GraphicsUnit.Pixel))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                e.Graphics.DrawString("?", f, Brushes.White, circle, sf);
        }
    }
}
