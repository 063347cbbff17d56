/*
 * Draws a collapsible panel with a gradient header and holds user content in a nested
 * IyPanelContainer, which is fitted below the header through the outer control's Padding. Each
 * paint first recomputes the layout rectangles in _CalculatePaintVariables, which also refreshes
 * _collapsedHeight and that padding. A header click, which the cancellable BeforeHeaderClick event
 * can stop, calls Expand or Collapse. Those set a target height and start a 10 ms timer whose
 * ticks step Height along a sine-cubed curve until the target is reached. While AutoSize or Dock
 * is changed to allow the animation, the state is parked at Internal so OnSizeChanged ignores the
 * size events this causes.
 */
namespace Jalsavik.Controls
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Jalsavik.Misc;
    using Resources.IyPanel;

    /// <summary>
    /// The attached designer exposes the inner Panel as a design surface, so controls dropped in
    /// the designer land in the container rather than on the frame.
    /// </summary>
    [Designer(typeof(IyPanelDesigner))]
    public class IyPanel : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Thickness in pixels of the drop shadow. It is taken off the right and bottom of the
        /// drawn frame and added to the collapsed height whenever DrawShadow is on.
        /// </summary>
        private const int SHADOW_WIDTH = 3;

        /// <summary>
        /// Only read by the MinimumSize getter while the state is Expanded. There its height is
        /// raised to at least _collapsedHeight.
        /// </summary>
        private Size _expandedMinimumSize = new Size(0, 0);
        private Color _headerColorTop = SystemColors.ControlLightLight;
        private Color _headerColorBottom = Color.LightSteelBlue;
        private Image _headerImage = null;
        private Font _headerFont = new Font("Tahoma", 10F);
        /// <summary>
        /// Selects _headerFont over the control's Font both for measuring the header height and for
        /// drawing the header text.
        /// </summary>
        private bool _headerFontUseThisFont;
        private bool _userCanFoldaway;
        private bool _initiallyExpanded = true; // check the override OnHandleCreated
        private bool _drawBorder = true;
        private Color _borderColor = SystemColors.ButtonShadow;
        private bool _drawShadow;
        private float _glossiness;
        private Rectangle _fullRect;
        private Image _currentHeaderImage;
        private Point _headerImagePoint;
        private bool _collapsedLinkState;
        private Rectangle _headerRect;
        private Rectangle _headerTextRect;
        private Point _foldImagePoint;
        private Rectangle _containerRect = Rectangle.Empty;
        /// <summary>
        /// Height of the control when only the header shows. It stays -1 until the first
        /// _CalculatePaintVariables run, which recomputes it on every layout pass.
        /// </summary>
        private int _collapsedHeight = -1;
        private Image _foldImageCollapse;
        private Image _foldImageExpand;
        private Image _foldImagePlus;

        /// <summary>
        /// Static, so the setting applies to every IyPanel in the process at once.
        /// </summary>
        private static bool _disableScrollingEffect = false;

        #endregion

        #region Initialize

        /// <summary>
        /// The state starts as Internal, so OnSizeChanged ignores every size change until the
        /// handle exists and OnHandleCreated switches to Expanded.
        /// </summary>
        public IyPanel()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // The container is added through base.Controls because the public Controls member is
            // marked obsolete as an error.
            _panel = new IyPanelContainer();
            base.Controls.Add(_panel);
            _foldImageCollapse = PanelResources.Collapse;
            _foldImageExpand = PanelResources.Expand;
            _foldImagePlus = PanelResources.Plus;
            _mouseHeaderHoover = _mouseHeaderClick = false;
            _currentState = State.Internal;
            // The timer is owned by _components, so disposing the panel also disposes the timer.
            // With a 10 ms interval, about 30 ticks fall within a 300 ms animation.
            _components = new System.ComponentModel.Container();
            _timer = new Timer(_components);
            _timer.Interval = 10;
            _timer.Tick += new EventHandler(_timer_Tick);
            _stopwatch = new Stopwatch();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Switching straight to Expanded takes the panel out of Internal so that later resizes
            // are tracked. Writing _currentState directly skips the StateChanged event.
            _currentState = State.Expanded;
            // The height the control has when its handle is created becomes the height that Expand
            // returns to.
            _expandedHeight = Height;
            var g = CreateGraphics();
            // Painting has not run yet, so the layout is measured here to get a valid
            // _collapsedHeight before it is used below.
            _CalculatePaintVariables(g);
            g.Dispose();
            if (DesignTime.InDesignTime)
                return; // Don't mess with the designer!
            // AutoSize and Dock.Fill are remembered so the timer can restore them once a later
            // expansion finishes.
            _isAutoSize = AutoSize;
            _isDockFill = Dock == DockStyle.Fill;
            if (!_initiallyExpanded) {
                // The state goes back to Internal during the shrink so that OnSizeChanged neither
                // flips the state nor overwrites _expandedHeight.
                _inResizePreviewMode = true;
                _currentState = State.Internal;
                // AutoSize or Dock.Fill would override an explicit Height, so both are turned off
                // before the height is forced down to the header height.
                if (_isAutoSize) {
                    AutoSize = false;
                    _expandedHeight = _collapsedHeight;
                }
                if (_isDockFill)
                    Dock = DockStyle.Top;
                Height = _collapsedHeight;
                _inResizePreviewMode = false;
                // The end state is written to the field, so no StateChanged event fires for
                // starting collapsed.
                _currentState = State.Collapsed;
            }
        }

        /// <summary>
        /// Disposing _components also disposes the animation timer it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null)) {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Children

        private IyPanelContainer _panel;

        #endregion

        #region Paint

        /// <summary>
        /// Computes all layout rectangles from the current size, margins, fonts and images. It is
        /// called at the start of each paint pass and once at handle creation. It also updates
        /// _collapsedHeight and the base Padding, so both follow any change to Margin, Text, font
        /// or border.
        /// </summary>
        private void _CalculatePaintVariables(Graphics gr)
        {
            // _fullRect is the frame inside the margins. With the default margin (0,2,0,2) and a
            // 200×200 control it becomes X=0, Y=2, Width=200, Height=196.
            _fullRect = new Rectangle(0, 0, Width, Height);
            _fullRect.X = Margin.Left;
            _fullRect.Y = Margin.Top;
            _fullRect.Width -= Margin.Left + Margin.Right;
            _fullRect.Height -= Margin.Top + Margin.Bottom;
            // The shadow is drawn outside _fullRect, so the frame is shrunk by SHADOW_WIDTH to
            // leave room for it within the control bounds.
            if (_drawShadow) {
                _fullRect.Width -= SHADOW_WIDTH;
                _fullRect.Height -= SHADOW_WIDTH;
            } // shadow 
            // The header is at least 18 pixels tall and grows to fit the measured text height in
            // whichever font will be used to draw it.
            int headerHeight = 18;
            if (Text != null)
                headerHeight = Math.Max(headerHeight,
                    (int)Math.Ceiling(gr.MeasureString(Text,
                        _headerFontUseThisFont ? _headerFont : Font).Height));
            // While collapsed, the header image is swapped for the plus image and the text is
            // drawn as a blue underlined link in OnPaint.
            _collapsedLinkState = _state == State.Collapsed;
            int currentHeaderImageHeight = 0;
            int currentHeaderImageWidth = 0;
            if (_collapsedLinkState) {
                _currentHeaderImage = _foldImagePlus;
                currentHeaderImageHeight = _foldImagePlus.Height;
                currentHeaderImageWidth = _foldImagePlus.Width;
                _headerImagePoint = new Point(
                    _fullRect.Left + 5, _headerRect.Top + (_headerRect.Height - currentHeaderImageHeight) / 2 + 1);
            }
            else {
                // While not collapsed, the configured header image is used. A null image takes no
                // room, so the text starts 5 pixels after the image point.
                _currentHeaderImage = _headerImage;
                currentHeaderImageHeight = _headerImage == null
                    ? 0 : _headerImage.Height;
                currentHeaderImageWidth = _headerImage == null
                    ? 0 : _headerImage.Width;
                _headerImagePoint = new Point(
                    _fullRect.Left + 5, _fullRect.Top);
            }
            int headerTop = _fullRect.Top + Math.Max(0,
                (_headerImage == null ? 0 : _headerImage.Width) -
                headerHeight + 3);
            // With the default margins, no image and an 18-pixel header, headerTop is 2 and the
            // header spans Y 2 to 20.
            _headerRect = new Rectangle(
                _fullRect.Left, headerTop, _fullRect.Width, headerHeight);
            // Continuing that example, _collapsedHeight = 20 + 2 = 22, or 25 with the shadow on.
            // OnSizeChanged, MinimumSize and Collapse all use this value.
            _collapsedHeight = _headerRect.Bottom + Margin.Bottom;
            if (_drawShadow)
                _collapsedHeight += SHADOW_WIDTH;
            // The fold glyph is placed using the larger of the two fold images, so swapping
            // between them does not shift it. It sits 1 pixel from the header's right edge and is
            // centred vertically.
            int foldImageSize = Math.Max(_foldImageCollapse.Width, _foldImageExpand.Width);
            int foldImageSizeHeight = Math.Max(_foldImageCollapse.Height, _foldImageExpand.Height);
            _foldImagePoint = new Point(_headerRect.Right - foldImageSize - 1,
                _headerRect.Top + (_headerRect.Height - foldImageSizeHeight) / 2);

            // When the panel can fold, the text stops at the fold glyph so the two do not overlap.
            // Otherwise it runs to the header's right edge.
            _headerTextRect = Rectangle.FromLTRB(_headerImagePoint.X +
                currentHeaderImageWidth + 5, headerTop,
                _userCanFoldaway
                ? _foldImagePoint.X
                : _headerRect.Right, _headerRect.Bottom);
            // With a border, the content area is inset 1 pixel on the left, right and bottom so
            // the border lines stay visible. It starts directly under the header.
            if (_drawBorder) {
                _containerRect = Rectangle.FromLTRB(_fullRect.Left + 1, _headerRect.Bottom,
                    _fullRect.Right - 1, _fullRect.Bottom - 1);
            }
            else {
                _containerRect = Rectangle.FromLTRB(_fullRect.Left, _headerRect.Bottom,
                    _fullRect.Right, _fullRect.Bottom);
            }
            // The content area is turned into Padding so that the docked inner container fills
            // exactly _containerRect.
            _SetPadding();
        }

        /// <summary>
        /// Paints everything except the header: the margin and shadow area in BackColor, the side
        /// and bottom border lines, and the shadow. It recomputes the layout itself because it runs
        /// before OnPaint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base background is painted only when the panel is transparent. Otherwise the
            // code below fills the strips outside the frame itself.
            if (BackColor == Color.Transparent)
                base.OnPaintBackground(e);
            var gr = e.Graphics;
            gr.SmoothingMode = SmoothingMode.None;
            _CalculatePaintVariables(gr);
            // These fills cover the areas outside _fullRect and below the header top. The four 2×2
            // squares clear the header corners, which the header path in OnPaint leaves out, so
            // the header looks rounded.
            if (BackColor != Color.Transparent) {
                var brush = new SolidBrush(BackColor);
                gr.FillRectangle(brush, Rectangle.FromLTRB(0, 0, Width, _headerRect.Top));
                gr.FillRectangle(brush, Rectangle.FromLTRB(0, _headerRect.Top,
                    _fullRect.Left, _fullRect.Bottom));
                gr.FillRectangle(brush, Rectangle.FromLTRB(_fullRect.Right, _headerRect.Top,
                    Width, _fullRect.Bottom));
                gr.FillRectangle(brush, Rectangle.FromLTRB(0, _fullRect.Bottom, Width, Height));
                gr.FillRectangle(brush, _headerRect.Left, _headerRect.Top, 2, 2);
                gr.FillRectangle(brush, _headerRect.Right - 2, _headerRect.Top, 2, 2);
                gr.FillRectangle(brush, _headerRect.Left, _headerRect.Bottom - 2, 2, 2);
                gr.FillRectangle(brush, _headerRect.Right - 2, _headerRect.Bottom - 2, 2, 2);
                // These fills clear the two bottom corner pixels that the border lines below skip,
                // so the border corners look rounded too.
                if (_drawBorder) {
                    gr.FillRectangle(brush, _fullRect.Left, _fullRect.Bottom - 1, 1, 1);
                    gr.FillRectangle(brush, _fullRect.Right - 1, _fullRect.Bottom - 1, 1, 1);
                }
                brush.Dispose();
            }
            // Only the left, bottom and right sides are drawn. The top edge of the frame is the
            // header outline drawn in OnPaint.
            if (_drawBorder) {
                var pen = new Pen(_borderColor);
                gr.DrawLine(pen, _fullRect.Left, _headerRect.Bottom - 2,
                    _fullRect.Left, _fullRect.Bottom - 2);
                gr.DrawLine(pen, _fullRect.Left + 1, _fullRect.Bottom - 1,
                    _fullRect.Right - 2, _fullRect.Bottom - 1);
                gr.DrawLine(pen, _fullRect.Right - 1, _headerRect.Bottom - 2,
                    _fullRect.Right - 1, _fullRect.Bottom - 2);
                pen.Dispose();
            }
            const int alpha = 128;
            if (_drawShadow) {
                // The shadow alpha halves for each pixel of depth, so the three lines use alpha
                // 128, 64 and 32 and fade outward.
                int bitShift = alpha;
                var shadowPens = new Pen[SHADOW_WIDTH];
                for (int i = 0; i < SHADOW_WIDTH; i++) {
                    shadowPens[i] = new Pen(Color.FromArgb(bitShift, Color.Black));
                    bitShift /= 2;
                }
                // The bottom-right border corner skipped above gets the darkest shadow colour, so
                // the shadow appears to join the border.
                if (_drawBorder) {
                    var brush = new SolidBrush(shadowPens[0].Color);
                    gr.FillRectangle(brush, _fullRect.Right - 1, _fullRect.Bottom - 1, 1, 1);
                    brush.Dispose();
                }
                // Each shadow line starts 5 pixels in from the left edge and from the header top,
                // so the shadow does not reach the top-left of the frame.
                for (int i = 0; i < SHADOW_WIDTH; i++) {
                    gr.DrawLine(shadowPens[i],
                        _fullRect.Left + 5 + i, _fullRect.Bottom + i,
                        _fullRect.Right + i - 1, _fullRect.Bottom + i);
                    gr.DrawLine(shadowPens[i],
                        _fullRect.Right + i, _headerRect.Top + 5 + i,
                        _fullRect.Right + i, _fullRect.Bottom + i);
                }
                foreach (var pen in shadowPens)
                    pen.Dispose();
            }
        }

        /// <summary>
        /// Draws the header: a gradient-filled outline with clipped corners, the fold glyph and
        /// hover or press overlay when folding is allowed, then the header image and the text.
        /// Disabled state swaps colours and images for greyscale versions.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var gr = e.Graphics;
            gr.SmoothingMode = SmoothingMode.HighQuality;
            _CalculatePaintVariables(gr);
            gr.SmoothingMode = SmoothingMode.HighQuality;
            // The path leaves out the corner pixels at each end of the header edges. Together with
            // the 2×2 background squares, this gives the header its rounded look.
            var path = new GraphicsPath();
            path.AddLine(_headerRect.Left + 1, _headerRect.Top,
                _headerRect.Right - 2, _headerRect.Top);
            path.AddLine(_headerRect.Right - 1, _headerRect.Top + 1,
                _headerRect.Right - 1, _headerRect.Bottom - 2);
            path.AddLine(_headerRect.Right - 2, _headerRect.Bottom - 1,
                _headerRect.Left + 1, _headerRect.Bottom - 1);
            path.AddLine(_headerRect.Left, _headerRect.Bottom - 2,
                _headerRect.Left, _headerRect.Top + 1);
            path.CloseFigure();
            var colorTop = _headerColorTop;
            var colorBottom = _headerColorBottom;
            // When disabled, each gradient colour becomes a grey of its own brightness. For
            // example, a brightness of 0.8 gives (204,204,204).
            if (!Enabled) {
                int temp = (int)(colorTop.GetBrightness() * 255);
                colorTop = Color.FromArgb(temp, temp, temp);
                temp = (int)(colorBottom.GetBrightness() * 255);
                colorBottom = Color.FromArgb(temp, temp, temp);
            }
            var fillBrush = new LinearGradientBrush(
                new Point(0, _headerRect.Top - 1),
                new Point(0, _headerRect.Bottom + 1), colorTop, colorBottom);
            // The gloss offset grows with the brightness gap between the two colours and with
            // Glossiness. A gap of 0.5 at Glossiness 1 gives (int)(0.5·32·1) = 16, and at the
            // default Glossiness 0 it is 0.
            int adjust = (int)(Math.Abs(colorBottom.GetBrightness() -
                colorTop.GetBrightness()) * 32.0F * _glossiness);
            // Both middle stops sit at position 0.5. The gradient therefore jumps at the header's
            // vertical centre from the mix adjusted by +adjust to the mix adjusted by -adjust.
            var colorBlend = new ColorBlend(4);
            colorBlend.Colors[0] = colorTop;
            colorBlend.Colors[1] =
                ColorHelper.AdjustColor(ColorHelper.MixColors(colorTop, colorBottom), adjust);
            colorBlend.Colors[2] =
                ColorHelper.AdjustColor(ColorHelper.MixColors(colorTop, colorBottom), -adjust);
            colorBlend.Colors[3] = colorBottom;
            colorBlend.Positions[0] = 0F;
            colorBlend.Positions[1] = 0.5F;
            colorBlend.Positions[2] = 0.5F;
            colorBlend.Positions[3] = 1F;
            fillBrush.InterpolationColors = colorBlend;
            var borderPen = new Pen(colorBottom);
            gr.FillPath(fillBrush, path);
            gr.DrawPath(borderPen, path);
            fillBrush.Dispose();
            borderPen.Dispose();
            // The fold glyph and the mouse feedback only appear when the user is allowed to fold.
            // The glyph shows collapse while expanded or expanding, and expand otherwise.
            if (_userCanFoldaway) {
                if ((_state == State.Expanded) || (_state == State.IsExpanding)) {
                    if (Enabled)
                        gr.DrawImage(_foldImageCollapse,
                            new Rectangle(_foldImagePoint, _foldImageCollapse.Size));
                    else
                        ControlPaint.DrawImageDisabled(gr,
                            _foldImageCollapse, _foldImagePoint.X, _foldImagePoint.Y, colorTop);
                }
                else {
                    if (Enabled)
                        gr.DrawImage(_foldImageExpand,
                            new Rectangle(_foldImagePoint, _foldImageExpand.Size));
                    else
                        ControlPaint.DrawImageDisabled(gr,
                            _foldImageExpand, _foldImagePoint.X, _foldImagePoint.Y, colorTop);
                }
                // Pressed while over the header takes priority and darkens the header slightly.
                // Hover alone lightens it.
                if (_mouseHeaderHoover && _mouseHeaderClick) {
                    var brush = new SolidBrush(Color.FromArgb(48, 0, 0, 0));
                    gr.FillPath(brush, path);
                    brush.Dispose();
                }
                else if (_mouseHeaderHoover) {
                    var brush = new SolidBrush(Color.FromArgb(64, 255, 255, 255));
                    gr.FillPath(brush, path);
                    brush.Dispose();
                }
            }
            // _currentHeaderImage is either the plus image or the user's header image, as chosen
            // in _CalculatePaintVariables.
            if (_currentHeaderImage != null) {
                if (Enabled)
                    gr.DrawImage(_currentHeaderImage,
                        new Rectangle(_headerImagePoint, _currentHeaderImage.Size));
                else
                    ControlPaint.DrawImageDisabled(gr,
                        _currentHeaderImage, _headerImagePoint.X, _headerImagePoint.Y, colorTop);
            }
            if (Text != null) {
                if (Enabled) {
                    // While collapsed, the text is drawn blue and underlined in a temporary font,
                    // which is disposed right after drawing.
                    var color = _collapsedLinkState ? Color.Blue : ForeColor;
                    var f1 = _headerFontUseThisFont ? _headerFont : Font;
                    var f2 = new Font(f1, _collapsedLinkState ? FontStyle.Underline : FontStyle.Regular);
                    TextRenderer.DrawText(gr, Text, f2, _headerTextRect,
                        color, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
                    f2.Dispose();
                }
                else
                {
                    ControlPaint.DrawStringDisabled(gr, Text,
                        _headerFontUseThisFont ? _headerFont : Font, colorTop,
                        _headerTextRect, StringFormat.GenericDefault);
                }
            }
            path.Dispose();
        }

        #endregion

        #region Properties

        /// <summary>
        /// When true, every running animation finishes on its next timer tick, because
        /// _SmoothScrollingGetCurrentHeight returns the destination height at once.
        /// </summary>
        public static bool DisableScrollingEffect
        {
            get { return _disableScrollingEffect; }
            set { _disableScrollingEffect = value; }
        }

        #region Categorized: this

        /// <summary>
        /// Stored only. It takes effect through the MinimumSize getter.
        /// </summary>
        [Category("IyPanel"), DefaultValue(typeof(Size), "0, 0")]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("The expanded min size")]
        public Size ExpandedMinimumSize
        {
            get { return _expandedMinimumSize; }
            set { _expandedMinimumSize = value; }
        }

        [Category("IyPanel"), DefaultValue((string)null)]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("The image in the header.")]
        public Image HeaderImage
        {
            get { return _headerImage; }
            // Each appearance setter calls Invalidate, so the next paint recomputes the layout
            // with the new value.
            set { _headerImage = value; Invalidate(); }
        }

        [DefaultValue(""), Category("IyPanel"), EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("The header text.")]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        [Category("IyPanel"), DefaultValue(false),]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("If to use the selected font for the header text (Font instead)")]
        public bool HeaderFontUseThisFont
        {
            get { return _headerFontUseThisFont; }
            set { _headerFontUseThisFont = value; Invalidate(); }
        }

        [Category("IyPanel"), DefaultValue(typeof(Font), "Tahoma, 10pt")]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("The font used for the header text")]
        public Font HeaderFont
        {
            get { return _headerFont; }
            set { _headerFont = value; Invalidate(); }
        }

        [Category("IyPanel"), DefaultValue(false), ]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("If the user can fold the panel away.")]
        public bool UserCanFoldaway
        {
            get { return _userCanFoldaway; }
            set { _userCanFoldaway = value; Invalidate(); }
        }

        [Category("IyPanel"), DefaultValue(true)]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("If the control is expanded on startup.")]
        public bool InitiallyExpanded
        {
            get { return _initiallyExpanded; }
            set { _initiallyExpanded = value; Invalidate(); }
        }

        #endregion

        #region Categorized: this Advanced

        [Category("IyPanelAdvanced"), DefaultValue(typeof(Color), "ControlLightLight")]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("The color used for the top start of the header gradient.")]
        public Color HeaderColorTop
        {
            get { return _headerColorTop; }
            set { _headerColorTop = value; Invalidate(); }
        }

        [Category("IyPanelAdvanced"), DefaultValue(typeof(Color), "LightSteelBlue")]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("The color used for the bottom end of the header gradient.")]
        public Color HeaderColorBottom
        {
            get { return _headerColorBottom; }
            set { _headerColorBottom = value; Invalidate(); }
        }

        [Category("IyPanelAdvanced"), DefaultValue(true)]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("If the control should draw a border.")]
        public bool DrawBorder
        {
            get { return _drawBorder; }
            set { _drawBorder = value; Invalidate(); }
        }

        [Category("IyPanelAdvanced"), DefaultValue(typeof(Color), "ButtonShadow")]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("The color of the border.")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        [Category("IyPanelAdvanced"), DefaultValue(false)]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("If the control should draw a shadow.")]
        public bool DrawShadow
        {
            get { return _drawShadow; }
            set { _drawShadow = value; Invalidate(); }
        }

        [Category("IyPanelAdvanced"), DefaultValue(0.0F)]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true), Description("0=flat ... 1=normal, ... very glossy")]
        public float Glossiness
        {
            get { return _glossiness; }
            set { _glossiness = value; Invalidate(); }
        }

        #endregion

        #region State Changes

        /// <summary>
        /// Internal marks periods when size changes made by the control itself must not be read as
        /// user resizes. OnSizeChanged returns early in that state.
        /// </summary>
        public enum State { Expanded, Collapsed, IsExpanding, IsCollapsing, Internal }

        /// <summary>
        /// Content serialization makes the designer write out the inner container's children as
        /// part of this panel.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IyPanelContainer Panel
        {
            get { return _panel; }
        }

        /// <summary>
        /// Every assignment through this property raises StateChanged, even when the value is
        /// unchanged. Code that must stay silent writes _currentState instead.
        /// </summary>
        private State _state
        {
            get { return _currentState; }
            set { _currentState = value; OnStateChanged(); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public State CurrentState
        {
            get { return _state; }
        }

        #endregion

        #region Mouse

        /// <summary>
        /// The setter repaints only when the value actually changes, so mouse moves inside the same
        /// region do not trigger repaints.
        /// </summary>
        protected bool _mouseHeaderHoover
        {
            get { return _currentHeaderHoover; }
            set
            {
                if (value != _currentHeaderHoover) {
                    _currentHeaderHoover = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Set on a left-button press that lands inside the header, and cleared on each mouse-up.
        /// </summary>
        protected bool _mouseHeaderClick
        {
            get { return _currentHeaderClick; }
            set
            {
                if (value != _currentHeaderClick) {
                    _currentHeaderClick = value;
                    Invalidate();
                }
            }
        }

        #endregion

        #region Designer Hider

        protected override Size DefaultSize
        {
            get { return new Size(200, 200); }
        }

        /// <summary>
        /// These margins are subtracted in _CalculatePaintVariables and also count toward
        /// _collapsedHeight.
        /// </summary>
        protected override Padding DefaultMargin
        {
            get { return new Padding(0, 2, 0, 2); }
        }

        /// <exclude />
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Padding
        {
            get { return base.Padding; }
            // The assigned value is ignored. Padding is always derived from the content rectangle,
            // so setting it only re-applies the computed padding.
            set { _SetPadding(); }
        }

        /// <summary>
        /// Converts _containerRect into Padding. In the 200×200 example with a border, the
        /// container spans 1,20 to 199,197, which gives Padding(1,20,1,3).
        /// </summary>
        private void _SetPadding()
        {
            Padding newPadding = new Padding(_containerRect.Left,
                _containerRect.Top, Width - _containerRect.Right,
                Height - _containerRect.Bottom);
            // Nothing is applied before the first layout pass, while the rectangle is still Empty.
            // An equal padding is not reassigned, so repeated paint passes do not re-set it.
            if (!_containerRect.IsEmpty && base.Padding != newPadding)
                base.Padding = newPadding;
        }

        /// <exclude />
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AutoScroll
        {
            get { return base.AutoScroll; }
            set { base.AutoScroll = value; }
        }

        /// <exclude />
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Size AutoScrollMargin
        {
            get { return base.AutoScrollMargin; }
            set { base.AutoScrollMargin = value; }
        }

        /// <exclude />
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Size AutoScrollMinSize
        {
            get { return base.AutoScrollMinSize; }
            set { base.AutoScrollMinSize = value; }
        }

        /// <exclude />
        [Obsolete("Use .Panel.Controls", true)]
        public new Control.ControlCollection Controls
        {
            // Marked obsolete as an error, so callers must add children through Panel.Controls and
            // cannot add them beside the inner container.
            get { return base.Controls; }
        }

        [RefreshProperties(RefreshProperties.All)]
        public new Padding Margin
        {
            get { return base.Margin; }
            set
            {
                base.Margin = value;
                // The padding is refreshed at once from the last computed content rectangle. The
                // Invalidate that follows lets the next paint recompute it with the new margins.
                _SetPadding();
                Invalidate();
            }
        }

        [RefreshProperties(RefreshProperties.All)]
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        [RefreshProperties(RefreshProperties.All)]
        public new AutoSizeMode AutoSizeMode
        {
            get { return base.AutoSizeMode; }
            set { base.AutoSizeMode = value; }
        }

        /// <summary>
        /// Tracks manual resizing. When the height drops to the header height, the state becomes
        /// Collapsed; when it grows past it, the state becomes Expanded. Each resize in the
        /// Expanded state is also stored as the height to return to.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Returning before the base call also suppresses the SizeChanged event while the
            // control resizes itself under Internal.
            if (_state == State.Internal)
                return;
            base.OnSizeChanged(e);
            // During IsExpanding or IsCollapsing, neither check matches, so the animation's own
            // steps do not change the state here.
            if ((_state == State.Expanded) && (Height <= _collapsedHeight)) {
                _state = State.Collapsed;
                Invalidate();
            }
            if ((_state == State.Collapsed) && (Height > _collapsedHeight)) {
                _state = State.Expanded;
                Invalidate();
            }
            // In preview mode, resizes do not overwrite the remembered expanded height.
            if (_state == State.Expanded && !_inResizePreviewMode)
                _expandedHeight = Height;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool InResizePreviewMode
        {
            get { return _inResizePreviewMode; }
            set
            {
                // Changing the flag re-runs the size check right away, so the current height is
                // judged under the new mode.
                if (_inResizePreviewMode != value) {
                    _inResizePreviewMode = value;
                    OnSizeChanged(EventArgs.Empty);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            // The minimum height is never below the header height. When expanded,
            // ExpandedMinimumSize can raise it. For example, a minimum of 0×100 with a collapsed
            // height of 22 gives 0×100. In every other state the width minimum is 0.
            get
            {
                switch (_state) {
                    case State.Expanded:
                        return new Size(_expandedMinimumSize.Width, Math.Max(
                            _expandedMinimumSize.Height, _collapsedHeight));
                    default:
                        return new Size(0, _collapsedHeight);
                }
            }
            // The assigned value is ignored, and the base minimum is set to the state-derived
            // value from the getter.
            set { base.MinimumSize = MinimumSize; }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        #endregion

        #region Events

        /// <summary>
        /// Uses the header rectangle from the most recent layout pass, so hit-testing follows the
        /// last painted header.
        /// </summary>
        protected bool _PointInHeader(Point point)
        {
            return _headerRect.Contains(point);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            _mouseHeaderHoover = _PointInHeader(e.Location);
            // The hand cursor shows only over the header and only when the panel can be folded.
            Cursor = _userCanFoldaway && _mouseHeaderHoover ? Cursors.Hand : Cursors.Arrow;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _mouseHeaderHoover = false;
            Cursor = Cursors.Arrow;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) {
                _mouseHeaderClick = _PointInHeader(e.Location);
            }
        }

        /// <summary>
        /// A header click needs the press and the release to both happen over the header. Dragging
        /// out before releasing cancels it.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_mouseHeaderClick && _mouseHeaderHoover) {
                OnHeaderClick(EventArgs.Empty);
            }
            _mouseHeaderClick = false;
        }

        /// <summary>
        /// Raised before each header click is acted on. Setting Cancel stops the click.
        /// </summary>
        public delegate void BeforeHeaderClickHandler(IyPanel sender, CancelEventArgs e);

        public event BeforeHeaderClickHandler BeforeHeaderClick;

        protected virtual void OnBeforeHeaderClick(CancelEventArgs e)
        {
            if (BeforeHeaderClick != null) {
                BeforeHeaderClick(this, e);
            }
        }

        /// <summary>
        /// The before-event is raised even when folding is off. A cancel or a non-foldable panel
        /// ends the click there.
        /// </summary>
        protected virtual void OnHeaderClick(EventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs();
            OnBeforeHeaderClick(args);
            if (args.Cancel)
                return;
            if (!_userCanFoldaway)
                return;
            // A click while expanding reverses into a collapse, and a click while collapsing
            // reverses into an expand. In the Internal state nothing happens.
            switch (_state) {
                case State.Expanded:
                    Collapse();
                    break;
                case State.IsExpanding:
                    Collapse();
                    break;
                case State.Collapsed:
                case State.IsCollapsing:
                    // Expanding takes focus first, since the panel is selectable.
                    Focus();
                    Expand();
                    break;
            }
        }

        #endregion

        #region Actual opening/collapsing

        /// <summary>
        /// Starts an animation from the current Height to _expandedHeight. Called mid-collapse, it
        /// continues from the present height instead of jumping.
        /// </summary>
        public void Expand()
        {
            if (_state == State.Expanded)
                return;

            _state = State.IsExpanding;
            _destinationHeight = _expandedHeight;

            // Parameters are computed before the timer starts, because the first tick reads the
            // stopwatch they reset.
            _SmoothScrollingSetParams(Height, _expandedHeight);
            _timer.Enabled = true;
        }

        /// <summary>
        /// Starts an animation from the current Height to the header height. Starting from
        /// Expanded, it first records the height to return to and frees the control from AutoSize
        /// and Dock.Fill.
        /// </summary>
        public void Collapse()
        {
            if (_state == State.Collapsed)
                return;
            if (_state == State.Expanded) {
                // Save current "header image height location" and then fold
                _currentState = State.Internal;
                _expandedHeight = Height;
                // AutoSize and Dock.Fill are saved so the expansion's end can restore them.
                // Turning them off lets the timer set Height directly.
                _isAutoSize = AutoSize;
                _isDockFill = Dock == DockStyle.Fill;
                if (_isAutoSize) {
                    AutoSize = false;
                    Height = _expandedHeight;
                }
                if (_isDockFill)
                    Dock = DockStyle.Top;
            }
            // This assignment raises StateChanged. The Internal state set above was written
            // without an event.
            _state = State.IsCollapsing;
            _destinationHeight = _collapsedHeight;

            _SmoothScrollingSetParams(Height, _collapsedHeight);
            _timer.Enabled = true;
        }

        /// <summary>
        /// Layout modes set aside while the panel is animating or collapsed, restored when an
        /// expansion completes.
        /// </summary>
        private bool _isAutoSize;
        private bool _isDockFill;
        /// <summary>
        /// Runs every 10 ms while an animation is active. Each tick sets Height to the curve value
        /// for the elapsed time, and on reaching the target restores layout modes, stops the timer
        /// and publishes the final state.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            switch (_state) {
                case State.Expanded:
                    // If the state already reads Expanded when a tick arrives, layout modes are
                    // restored under Internal, so the resulting resizes are ignored, and the timer
                    // stops.
                    _currentState = State.Internal;
                    AutoSize = _isAutoSize;
                    if (_isDockFill)
                        Dock = DockStyle.Fill;
                    _state = State.Expanded;
                    _timer.Enabled = false;
                    break;
                case State.Collapsed:
                    _timer.Enabled = false;
                    return;
                case State.IsExpanding:
                    var height = _SmoothScrollingGetCurrentHeight();
                    // The value is clamped to the target, so a late tick cannot overshoot the
                    // expanded height.
                    if (height >= _destinationHeight) {
                        height = _destinationHeight;
                        // AutoSize and Dock are restored under Internal so that OnSizeChanged
                        // ignores the resizes they trigger.
                        _currentState = State.Internal;
                        AutoSize = _isAutoSize;
                        if (_isDockFill)
                            Dock = DockStyle.Fill;
                        _timer.Enabled = false;
                        PerformLayout();
                        Invalidate(true);
                        // Expanded is published before the final Height is set, so OnSizeChanged
                        // records that height as the expanded height.
                        _state = State.Expanded;
                    }
                    Height = height;
                    break;
                case State.IsCollapsing:
                    height = _SmoothScrollingGetCurrentHeight();
                    // The height <= 0 check ends the animation even if the curve reaches zero
                    // before passing the target.
                    if (height <= _destinationHeight || height <= 0) {
                        height = _destinationHeight;
                        _timer.Enabled = false;
                        PerformLayout();
                        Invalidate(true);
                        // Collapsed is set before the final Height, which equals _collapsedHeight,
                        // so OnSizeChanged does not flip the state back to Expanded.
                        _state = State.Collapsed;
                    }
                    Height = height;
                    break;
            }
        }

        /// <summary>
        /// Target of the animation in progress: _expandedHeight when expanding, _collapsedHeight
        /// when collapsing.
        /// </summary>
        private int _destinationHeight;
        /// <summary>
        /// Height restored by Expand. It is updated by user resizes while Expanded, by Collapse
        /// before folding, and at handle creation.
        /// </summary>
        private int _expandedHeight;
        /// <summary>
        /// When true, resizes while Expanded are not stored in _expandedHeight.
        /// </summary>
        private bool _inResizePreviewMode;

        #endregion

        #region Timer

        private Timer _timer;
        /// <summary>
        /// Backing field of _state. Writing it directly changes the state without raising
        /// StateChanged.
        /// </summary>
        private State _currentState;
        private bool _currentHeaderHoover;
        private bool _currentHeaderClick;

        #endregion

        #region AnimateSmoothScrolling


        private int _smoothScrollingDuration_ms;
        private int _smoothScrollingDestinationHeight;
        private double _smoothScrollingFactorMultiplier;
        private double _smoothScrollingDelta;
        private double _smoothScrollingStartValue;
        private const int SMOOTH_SCROLLING_DURATION_MS = 300;

        /// <summary>
        /// Prepares one animation run. The duration grows with the expanded height: 300 ms plus one
        /// millisecond per pixel, so an expanded height of 200 gives 500 ms.
        /// </summary>
        private void _SmoothScrollingSetParams(int startHeight, int destinationHeight)
        {
            _smoothScrollingDuration_ms = SMOOTH_SCROLLING_DURATION_MS + _expandedHeight;
            _smoothScrollingDestinationHeight = destinationHeight;
            // Scaling the elapsed time by π/(2·duration) maps the run onto a quarter sine period,
            // so the curve reaches 1 exactly at the duration.
            _smoothScrollingFactorMultiplier = Math.PI / (2.0 * _smoothScrollingDuration_ms);
            // The delta is negative when collapsing. For example, going from 200 down to 22 gives
            // -178.
            _smoothScrollingDelta = destinationHeight - startHeight;
            _smoothScrollingStartValue = startHeight;
            _stopwatch.Reset();
            _stopwatch.Start();
        }

        private Stopwatch _stopwatch;
        private IContainer _components;

        /// <summary>
        /// Returns the height for the elapsed time as start + sin³(t·π/(2·duration))·delta. The
        /// cube keeps early steps small and lets the motion speed up toward the end.
        /// </summary>
        private int _SmoothScrollingGetCurrentHeight()
        {
            if (DisableScrollingEffect)
                return _smoothScrollingDestinationHeight;
            var currentTime_ms = _stopwatch.ElapsedMilliseconds;
            // Past the duration, the exact target is returned, so the tick handler can detect
            // completion.
            if (currentTime_ms >= _smoothScrollingDuration_ms) {
                return _smoothScrollingDestinationHeight;
            }
            // Example: going from 22 to 200 over 500 ms, at t = 250 the value is sin(π/4)³ ≈
            // 0.354, giving 22 + 0.354·178 ≈ 85.
            double temp1 = _smoothScrollingFactorMultiplier * currentTime_ms;
            double temp2 = Math.Pow(Math.Sin(temp1), 3.0);
            double temp3 = _smoothScrollingStartValue + temp2 * _smoothScrollingDelta;
            return (int)temp3;
        }

        #endregion

        #region StateChanged

        public delegate void StateChangedHandler(IyPanel sender, EventArgs e);

        public event StateChangedHandler StateChanged;

        /// <summary>
        /// Called on every write through _state, including writes that leave the value unchanged.
        /// </summary>
        protected virtual void OnStateChanged()
        {
            if (StateChanged != null) {
                StateChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Designer for the outer panel that turns the inner container into an editable child
        /// surface.
        /// </summary>
        internal class IyPanelDesigner : ControlDesigner
        {
            IDesignerHost _designerHost;
            IyPanel _iyPanel;

            public override void Initialize(IComponent component)
            {
                base.Initialize(component);
                _designerHost = (IDesignerHost)component.Site.GetService(typeof(IDesignerHost));
                _iyPanel = (IyPanel)component;
                // EnableDesignMode registers the container as a designable child under the name
                // "Panel", so users can drop controls into it.
                base.EnableDesignMode(_iyPanel.Panel, "Panel");
            }
        }

        #endregion

        #region Internal class: IyPanelContainer

        /// <summary>
        /// The container uses the scrollable-control designer so it acts as a parent surface at
        /// design time.
        /// </summary>
        internal class IyPanelContainerDesigner : ScrollableControlDesigner
        {
        }

        /// <summary>
        ///   This is a child to our IyPanel, used only to get a better designer handling
        /// </summary>
        [Designer(typeof(IyPanelContainerDesigner))]
        public class IyPanelContainer : UserControl
        {
            public IyPanelContainer()
            {
                // The container takes no focus and no tab stop, so keyboard focus goes to the
                // outer panel or to the content's children.
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                TabStop = false;
                TabIndex = 0;
                // Docked to fill and sized to content. The outer panel's Padding therefore decides
                // where the container sits.
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                Name = "Panel";
                Dock = DockStyle.Fill;
            }

            /// <summary>
            /// Content keeps 3 pixels of space from the container edges unless padding is set
            /// otherwise.
            /// </summary>
            protected override Padding DefaultPadding
            {
                get { return new Padding(3); }
            }

            #region Designer Hider
            /// <summary>
            /// These overrides hide layout properties from the property grid. Location and Size
            /// remain serialized because their serialization visibility is Visible.
            /// </summary>
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override DockStyle Dock
            {
                get { return base.Dock; }
                set { base.Dock = value; }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            new public Padding Margin
            {
                get { return base.Margin; }
                set { base.Margin = value; }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            new public Point Location
            {
                get { return base.Location; }
                set { base.Location = value; }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            new public Size Size
            {
                get { return base.Size; }
                set { base.Size = value; }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            new public bool TabStop
            {
                get { return base.TabStop; }
                set { base.TabStop = value; }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            new public int TabIndex
            {
                get { return base.TabIndex; }
                set { base.TabIndex = value; }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            new public string Name
            {
                get { return base.Name; }
                set { base.Name = value; }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            new public string Text
            {
                get { return base.Text; }
                set { base.Text = value; }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool AutoSize
            {
                get { return base.AutoSize; }
                set { base.AutoSize = value; }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            new public AutoSizeMode AutoSizeMode
            {
                get { return base.AutoSizeMode; }
                set { base.AutoSizeMode = value; }
            }

            #endregion
        }
        #endregion
    }

    #endregion
}
