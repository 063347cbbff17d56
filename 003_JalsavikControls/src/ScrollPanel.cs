/*
 * Scrolls an inner panel that may be larger than the control by moving it to the negated scrollbar
 * values. A change in the control's size, the inner panel's size or either mode runs
 * _UpdateScrolls. That method recomputes each bar's range and enabled state, shows or hides it,
 * and pulls its value back into range. Each bar's ValueChanged handler then repositions the panel.
 * A nested designer exposes the inner panel so controls can be placed on it at design time.
 */
namespace Jalsavik.Controls {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;

    [Designer(typeof(ScrollPanelDesigner))]
    public partial class ScrollPanel : UserControl {
        public ScrollPanel() {
            InitializeComponent();
        }

        /// <summary>
        /// Content visibility makes the designer serialize the inner panel's properties and
        /// children rather than the property itself.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel Panel {
            get { return uxPanel; }
        }

        /// <summary>
        /// Each axis has its own mode, and setting it recomputes the scrollbars at once.
        /// </summary>
        private ScrollPanelMode _hScrollMode = ScrollPanelMode.Dynamic;
        [Category("ScrollPanel"), DefaultValue(typeof(ScrollPanelMode), "Dynamic")]
        public ScrollPanelMode HScrollMode {
            get { return _hScrollMode; }
            set {
                _hScrollMode = value;
                _UpdateScrolls();
            }
        }

        private ScrollPanelMode _vScrollMode = ScrollPanelMode.Dynamic;
        [Category("ScrollPanel"), DefaultValue(typeof(ScrollPanelMode), "Dynamic")]
        public ScrollPanelMode VScrollMode {
            get { return _vScrollMode; }
            set {
                _vScrollMode = value;
                _UpdateScrolls();
            }
        }

        /// <summary>
        /// Gives the viewport width, excluding the vertical bar while it is shown and never below
        /// zero; for example, a width of 200 with a 17-pixel bar gives 183.
        /// </summary>
        private int InternalWidth {
            get { 
                if (!uxVScroll.Visible)
                    return Width;
                else
                    return Math.Max(Width - uxVScroll.Width, 0);        
            }
        }

        /// <summary>
        /// uxHScroll.Visible reports false while its parent uxBottom is hidden, so this follows the
        /// visibility chosen for uxBottom in _UpdateScrolls.
        /// </summary>
        private int InternalHeight {
            get { 
                if (!uxHScroll.Visible)
                    return Height;
                else
                    return Math.Max(Height - uxHScroll.Height, 0);
            }
        }

        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);

            _UpdateScrolls();
        }

        private void uxPanel_SizeChanged(object sender, EventArgs e) {
            _UpdateScrolls();
        }

        private bool _GetScrollVisibility(int parentSize, int clientSize, ScrollPanelMode mode) {
            switch (mode) {
            case ScrollPanelMode.Never:
                return false;

            // For example, a 300-pixel panel in a 183-pixel viewport shows the bar.
            case ScrollPanelMode.Dynamic:
                return (clientSize > parentSize);

            case ScrollPanelMode.Always:
                return true;

            default:
                throw new ProgrammingException("unknown ScrollPanelMode");
            }
        }

        /// <summary>
        /// The horizontal pass reads InternalWidth, which depends on the vertical bar's visibility
        /// as it stands before the vertical pass runs.
        /// </summary>
        private void _UpdateScrolls() {
            // adjust HScroll
            uxHScroll.Minimum = 0;
            // With LargeChange equal to the viewport, the highest reachable Value is Maximum minus
            // LargeChange plus one; for example, a panel of 300 in a viewport of 183 gives 117.
            uxHScroll.Maximum = uxPanel.Width - 1;
            uxHScroll.SmallChange = 8;
            uxHScroll.LargeChange = InternalWidth;
            uxHScroll.Enabled = uxPanel.Width > InternalWidth;

            // set HScroll visibility
            uxBottom.Visible = _GetScrollVisibility(InternalWidth, uxPanel.Width, _hScrollMode);

            // adjust panel
            if (uxHScroll.Value > 0 && InternalWidth + uxHScroll.Value > uxPanel.Width) {
                // Pulls the value back when the panel shrinks. For example, with a value of 117
                // and a viewport of 183, a panel of 250 gives 67. Setting Value raises
                // ValueChanged, which moves the panel.
                uxHScroll.Value = Math.Min(Math.Max(uxPanel.Width - InternalWidth, uxHScroll.Minimum), uxHScroll.Maximum);
            }

            // adjust VScroll
            uxVScroll.Minimum = 0;
            uxVScroll.Maximum = uxPanel.Height - 1;
            uxVScroll.SmallChange = 8;
            uxVScroll.LargeChange = InternalHeight;
            uxVScroll.Enabled = uxPanel.Height > InternalHeight;

            // set VScroll visibility
            uxEdge.Visible = uxVScroll.Visible = _GetScrollVisibility(InternalHeight, uxPanel.Height, _vScrollMode);

            // adjust panel
            if (uxVScroll.Value > 0 && InternalHeight + uxVScroll.Value > uxPanel.Height) {
                uxVScroll.Value = Math.Min(Math.Max(uxPanel.Height - InternalHeight, uxVScroll.Minimum), uxVScroll.Maximum);
            }

            // fix layout
            uxPanel.SendToBack();
            // Keeps the vertical bar above the inner panel, which can extend underneath it.
            uxVScroll.BringToFront();
        }

        private void uxVScroll_ValueChanged(object sender, EventArgs e) {
            _SetPanelFromScroll();
        }

        private void uxHScroll_ValueChanged(object sender, EventArgs e) {
            _SetPanelFromScroll();
        }

        private void _SetPanelFromScroll() {
            // A horizontal value of 117 places the panel at X = -117, showing its content from
            // that offset.
            uxPanel.Location = new Point(-uxHScroll.Value, -uxVScroll.Value);
        }
        
        internal class ScrollPanelDesigner : ControlDesigner {       
            private IDesignerHost _designerHost;
            private ScrollPanel _scrollPanel;

            public override void Initialize(IComponent component) {
                base.Initialize(component);

                _designerHost = (IDesignerHost)component.Site.GetService(typeof(IDesignerHost));
                _scrollPanel = (ScrollPanel)component;
                // Makes the inner panel editable at design time under the name "Panel".
                EnableDesignMode(_scrollPanel.Panel, "Panel");
            }
        }
    }
}
