/*
 * A popup window holding a single ShapeTextBox in condition-builder mode, sized to fit it. While
 * the text box shows its field selector, the popup registers that selector as a window whose
 * activation must not close the popup, and it clears this once the selector is removed.
 */
using System.Windows.Forms;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
    internal class TestPopup : PopupWindowBase
    {
        private System.ComponentModel.IContainer components;
        private ShapeTextBox shapeTextBox1;

        public TestPopup()
        {
            InitializeComponent();
        }

        public void ShowPopup(Control c)
        {
            // Forwards to the base implementation, with c given as the control the popup is shown
            // for.
            base.ShowPopup(c);
        }

        private void shapeTextBox1_FieldSelectorBeforeShown(
            ShapeTextBoxNS.FieldSelectorBase fieldSelector)
        {
            // This is set before the selector appears, so focus moving into it does not close the
            // popup.
            this.DontCloseIfThisFormIsActive = fieldSelector;
        }

        private void shapeTextBox1_FieldSelectorAfterRemoved(
            ShapeTextBoxNS.FieldSelectorBase fieldSelector)
        {
            // This is cleared so that later loss of focus closes the popup normally.
            this.DontCloseIfThisFormIsActive = null;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.shapeTextBox1 = new Jalsavik.Shape.Ide.ShapeTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.shapeTextBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // shapeTextBox1
            // 
            this.shapeTextBox1.DetectProperties = true;
            this.shapeTextBox1.Location = new System.Drawing.Point(0, 0);
            this.shapeTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeTextBox1.Mode = Jalsavik.Shape.Ide.ShapeTextBoxMode.ConditionBuilder;
            this.shapeTextBox1.Name = "shapeTextBox1";
            this.shapeTextBox1.Size = new System.Drawing.Size(255, 21);
            this.shapeTextBox1.TabIndex = 0;
            this.shapeTextBox1.FieldSelectorBeforeShown += new Jalsavik.Shape.Ide.ShapeTextBox.FieldSelectorActionHandler(this.shapeTextBox1_FieldSelectorBeforeShown);
            this.shapeTextBox1.FieldSelectorAfterRemoved += new Jalsavik.Shape.Ide.ShapeTextBox.FieldSelectorActionHandler(this.shapeTextBox1_FieldSelectorAfterRemoved);
            // 
            // TestPopup
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(255, 21);
            this.Controls.Add(this.shapeTextBox1);
            this.Name = "TestPopup";
            ((System.ComponentModel.ISupportInitialize)(this.shapeTextBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
