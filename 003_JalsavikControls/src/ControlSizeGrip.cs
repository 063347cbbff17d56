using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Controls
{
    /// <summary>
    /// Splitter-like grip placed between two docked sibling controls. Dragging it resizes
    /// ControlToSize; OtherControl (usually docked Fill) takes the rest and limits the drag to its
    /// minimum size. Unlike SizeGripBase it never resizes the form.
    /// </summary>
    public class ControlSizeGrip : Control
    {
        #region "Types"

        /// <summary>
        /// How ControlToSize is sized. The dimension follows the grip's Dock (Left/Right: width,
        /// Top/Bottom: height) unless Width, Height or Horizontal name it.
        /// </summary>
        public enum SizeTypeEnum
        {
            /// <summary>The size in pixels stays when the container resizes.</summary>
            Fixed,
            /// <summary>Fixed, always changing the width.</summary>
            Width,
            /// <summary>Fixed, always changing the height.</summary>
            Height,
            /// <summary>The grip moves horizontally: Fixed, changing the width.</summary>
            Horizontal,
            /// <summary>The size stays a whole percentage of the space shared with OtherControl.</summary>
            Percent,
            /// <summary>The size stays RelativeControlSizeFactor of the space shared with OtherControl.</summary>
            Relative,
            /// <summary>Relative, and OtherControl gets the remaining share; the space is
            /// RelativeResizeControl's client size when that is set.</summary>
            RelativeDualSplitter
        }

        #endregion

        #region "Variables"

        private Control _controlToSize;
        private Control _otherControl;
        private Control _relativeResizeControl;
        private Control _parent;
        private SizeTypeEnum _sizeType = SizeTypeEnum.Fixed;

        /// <summary>
        /// Share of ControlToSize; NaN until it is set or first taken from the current sizes.
        /// </summary>
        private double _factor = double.NaN;

        private Point _mouseDownScreenPos = Point.Empty;
        private int _initialSize;
        private int _initialOtherSize;
        private bool _applying;
        private Image _holesImageInternal;

        #endregion

        public ControlSizeGrip()
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, false);
            this.DoubleBuffered = true;
            this.TabStop = false;
        }

        #region "Props"

        protected override Size DefaultSize
        {
            get { return new Size(7, 7); }
        }

        [Category("ControlSizeGrip")]
        [DefaultValue(null)]
        public Control ControlToSize
        {
            get { return _controlToSize; }
            set { _controlToSize = value; _factor = double.NaN; }
        }

        [Category("ControlSizeGrip")]
        [DefaultValue(null)]
        public Control OtherControl
        {
            get { return _otherControl; }
            set { _otherControl = value; _factor = double.NaN; }
        }

        [Category("ControlSizeGrip")]
        [DefaultValue(null)]
        public Control RelativeResizeControl
        {
            get { return _relativeResizeControl; }
            set { _relativeResizeControl = value; _factor = double.NaN; }
        }

        [Category("ControlSizeGrip")]
        [DefaultValue(SizeTypeEnum.Fixed)]
        public SizeTypeEnum SizeType
        {
            get { return _sizeType; }
            set { _sizeType = value; Cursor = _ChangesWidth ? Cursors.VSplit : Cursors.HSplit; Invalidate(); }
        }

        /// <summary>
        /// Share of ControlToSize in the space it shares with OtherControl (0..1). Setting it sizes
        /// ControlToSize at once when SizeType is Percent, Relative or RelativeDualSplitter.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double RelativeControlSizeFactor
        {
            get
            {
                if (double.IsNaN(_factor))
                    _factor = _CurrentFactor();
                return _factor;
            }
            set
            {
                _factor = Math.Max(0.0, Math.Min(1.0, value));
                _ApplyFactor();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        private bool _ChangesWidth
        {
            get
            {
                switch (_sizeType)
                {
                    case SizeTypeEnum.Width:
                    case SizeTypeEnum.Horizontal:
                        return true;
                    case SizeTypeEnum.Height:
                        return false;
                }
                switch (Dock)
                {
                    case DockStyle.Left:
                    case DockStyle.Right:
                        return true;
                    case DockStyle.Top:
                    case DockStyle.Bottom:
                        return false;
                }
                // An undocked grip taller than wide sits between controls placed side by side.
                return Height > Width;
            }
        }

        private bool _IsRelative
        {
            get
            {
                return _sizeType == SizeTypeEnum.Percent || _sizeType == SizeTypeEnum.Relative ||
                    _sizeType == SizeTypeEnum.RelativeDualSplitter;
            }
        }

        private Image _holesImage
        {
            get
            {
                if (_holesImageInternal == null)
                    _holesImageInternal = Resources.SizeGrip.SizeGrip.ControlGripHolesWE;

                return _holesImageInternal;
            }
        }

        #endregion

        #region "Sizing"

        private int _Dim(Size size)
        {
            return _ChangesWidth ? size.Width : size.Height;
        }

        private int _MinDim(Control ctrl)
        {
            return ctrl == null ? 0 : _Dim(ctrl.MinimumSize);
        }

        /// <summary>
        /// The space that ControlToSize's share refers to.
        /// </summary>
        private int _Total()
        {
            if (_sizeType == SizeTypeEnum.RelativeDualSplitter && _relativeResizeControl != null)
                return _Dim(_relativeResizeControl.ClientSize) - _Dim(Size);

            if (_otherControl != null)
                return _Dim(_controlToSize.Size) + _Dim(_otherControl.Size);

            return Parent == null ? 0 : _Dim(Parent.DisplayRectangle.Size) - _Dim(Size);
        }

        private double _CurrentFactor()
        {
            if (_controlToSize == null)
                return 0.0;

            int total = _Total();
            return total <= 0 ? 0.0 : Math.Min(1.0, (double)_Dim(_controlToSize.Size) / total);
        }

        /// <summary>
        /// Sets ControlToSize (and for the dual splitter OtherControl) to the given size, kept
        /// within both controls' minimum sizes.
        /// </summary>
        private void _SetSize(int newSize, int total)
        {
            int max = total - _MinDim(_otherControl);
            newSize = Math.Max(Math.Min(newSize, max), _MinDim(_controlToSize));
            newSize = Math.Max(newSize, 0);

            _applying = true;
            try
            {
                if (_ChangesWidth)
                    _controlToSize.Width = newSize;
                else
                    _controlToSize.Height = newSize;

                if (_sizeType == SizeTypeEnum.RelativeDualSplitter && _otherControl != null)
                {
                    if (_ChangesWidth)
                        _otherControl.Width = Math.Max(total - newSize, 0);
                    else
                        _otherControl.Height = Math.Max(total - newSize, 0);
                }
            }
            finally
            {
                _applying = false;
            }
        }

        private void _ApplyFactor()
        {
            if (_controlToSize == null || !_IsRelative || double.IsNaN(_factor) || _applying)
                return;

            double factor = _factor;
            if (_sizeType == SizeTypeEnum.Percent)
                factor = Math.Round(factor * 100.0) / 100.0;

            int total = _Total();
            if (total > 0)
                _SetSize((int)Math.Round(factor * total), total);
        }

        private void _Parent_Resize(object sender, EventArgs e)
        {
            // A parent that sizes itself to its controls has no space to share.
            if (_applying || !_IsRelative || DesignTime.InDesignTime || _parent.AutoSize)
                return;

            // The first resize only takes the share from the designed sizes.
            if (double.IsNaN(_factor))
                _factor = _CurrentFactor();
            else
                _ApplyFactor();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (_parent != null)
                _parent.Resize -= _Parent_Resize;

            _parent = Parent;

            if (_parent != null)
                _parent.Resize += _Parent_Resize;
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            Cursor = _ChangesWidth ? Cursors.VSplit : Cursors.HSplit;
        }

        #endregion

        #region "Events"

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Cursor = _ChangesWidth ? Cursors.VSplit : Cursors.HSplit;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button != MouseButtons.Left || _controlToSize == null)
                return;

            _mouseDownScreenPos = PointToScreen(e.Location);
            _initialSize = _Dim(_controlToSize.Size);
            _initialOtherSize = _otherControl == null ? 0 : _Dim(_otherControl.Size);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (_mouseDownScreenPos.IsEmpty)
                return;

            if (e.Button != MouseButtons.Left)
            {
                _mouseDownScreenPos = Point.Empty;
                return;
            }

            Point pnt = PointToScreen(e.Location);
            int delta = _ChangesWidth ? pnt.X - _mouseDownScreenPos.X : pnt.Y - _mouseDownScreenPos.Y;

            // A control lying right of / below the grip grows when the grip moves left / up.
            bool controlBeforeGrip = _ChangesWidth ? _controlToSize.Left < Left : _controlToSize.Top < Top;
            if (!controlBeforeGrip)
                delta = -delta;

            // The space shared with OtherControl at mouse-down; without OtherControl (or with a
            // RelativeResizeControl) the space is measured as in _Total.
            int total = _otherControl != null && !(_sizeType == SizeTypeEnum.RelativeDualSplitter && _relativeResizeControl != null)
                ? _initialSize + _initialOtherSize
                : _Total();

            _SetSize(_initialSize + delta, total);
            _factor = _CurrentFactor();

            Parent?.Update();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            _mouseDownScreenPos = Point.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Image holes = _holesImage;
            if (holes == null)
                return;

            if (_ChangesWidth)
            {
                // The holes run across the grip, so a vertical grip shows them turned.
                Image turned = (Image)holes.Clone();
                turned.RotateFlip(RotateFlipType.Rotate90FlipNone);
                e.Graphics.DrawImage(turned, (Width - turned.Width) / 2, (Height - turned.Height) / 2);
                turned.Dispose();
            }
            else
            {
                e.Graphics.DrawImage(holes, (Width - holes.Width) / 2, (Height - holes.Height) / 2);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _parent != null)
            {
                _parent.Resize -= _Parent_Resize;
                _parent = null;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
