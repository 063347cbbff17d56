/*
 * Popup that edits the grid options in PM.Get.Options. ShowPopup loads the current values into the
 * controls, and each checkbox change or validated size writes them back, clamps them, reloads them
 * and raises ConfigChanged.
 */
using System;
using System.Windows.Forms;
using Jalsavik.Controls;
using System.Drawing;

namespace Jalsavik.Shape.Ide
{
    internal partial class UIDesignerGridConfigPopup : PopupWindowBase
    {
        /// <summary>
        /// True while controls are filled from options, so the CheckedChanged events this raises do
        /// not save half-loaded values.
        /// </summary>
        private bool _loadingInternal;

        public UIDesignerGridConfigPopup()
        {
            InitializeComponent();
        }

        public void ShowPopup(ToolStripSplitButton parentToolStripItem)
        {
            _LoadFromOptions();
            base.ShowPopup(parentToolStripItem);
        }

        private void _LoadFromOptions()
        {
            _loadingInternal = true;
            uxShow.Checked = PM.Get.Options.UIShowGrid;
            uxUse.Checked = PM.Get.Options.UIUseGrid;
            uxSize.Text = PM.Get.Options.UIGridSize.ToString();
            _loadingInternal = false;
        }

        /// <summary>
        /// Sizes are kept in 1..10, and below 4 the grid is not shown: "2" saves size 2 with show
        /// off, "25" saves 10, and unparsable text leaves 0 from TryParse, which becomes 1.
        /// </summary>
        private void _SaveToOptions()
        {
            if (_loadingInternal)
            {
                return;
            }
            PM.Get.Options.UIShowGrid = uxShow.Checked;
            PM.Get.Options.UIUseGrid = uxUse.Checked;
            int.TryParse(uxSize.Text, out PM.Get.Options.UIGridSize);
            PM.Get.Options.UIGridSize = Math.Max(PM.Get.Options.UIGridSize, 1);
            PM.Get.Options.UIGridSize = Math.Min(PM.Get.Options.UIGridSize, 10);
            if (PM.Get.Options.UIGridSize < 4)
            {
                PM.Get.Options.UIShowGrid = false;
            }
            // Reloading pushes the clamped values back into the controls; its own change events
            // return early because of _loadingInternal.
            _LoadFromOptions();
            OnConfigChanged();
        }

        public event VoidHandler ConfigChanged;

        protected virtual void OnConfigChanged()
        {
            if (ConfigChanged != null)
            {
                ConfigChanged();
            }
        }


        private void uxShow_CheckedChanged(object sender, EventArgs e)
        {
            _SaveToOptions();
        }

        private void uxUse_CheckedChanged(object sender, EventArgs e)
        {
            _SaveToOptions();
        }

        private void uxSize_Validated(object sender, EventArgs e)
        {
            _SaveToOptions();
        }

        /// <summary>
        /// DrawRectangle covers width+1 by height+1 pixels, so one is subtracted to keep the right
        /// and bottom border edges inside the client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var rect = ClientRectangle;
            rect.Width -= 1;
            rect.Height -= 1;
            e.Graphics.DrawRectangle(SystemPens.ControlDark, rect);
        }
    }
}
