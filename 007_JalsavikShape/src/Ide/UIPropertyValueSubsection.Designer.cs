using System.Windows.Forms;
namespace Jalsavik.Shape.Ide
{ 
    partial class UIPropertyValueSubsection
    {
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxValueL = new System.Windows.Forms.Label();
            this.uxValue = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxRadioButtonWarningL = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uxValue)).BeginInit();
            this.SuspendLayout();
            // 
            // uxValueL
            // 
            this.uxValueL.AutoSize = true;
            this.uxValueL.Location = new System.Drawing.Point(3, 107);
            this.uxValueL.Name = "uxValueL";
            this.uxValueL.Size = new System.Drawing.Size(139, 13);
            this.uxValueL.TabIndex = 4;
            this.uxValueL.Text = "Value to set when checked:";
            // 
            // uxValue
            // 
            this.uxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxValue.Location = new System.Drawing.Point(5, 126);
            this.uxValue.Margin = new System.Windows.Forms.Padding(0);
            this.uxValue.Name = "uxValue";
            this.uxValue.Size = new System.Drawing.Size(390, 21);
            this.uxValue.TabIndex = 5;
            // 
            // uxRadioButtonWarningL
            // 
            this.uxRadioButtonWarningL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxRadioButtonWarningL.Location = new System.Drawing.Point(3, 50);
            this.uxRadioButtonWarningL.Name = "uxRadioButtonWarningL";
            this.uxRadioButtonWarningL.Size = new System.Drawing.Size(392, 57);
            this.uxRadioButtonWarningL.TabIndex = 3;
            this.uxRadioButtonWarningL.Text = "Note that this changes the property for all radio buttons in the current RadioBut" +
                "tonGroup control.";
            // 
            // UIPropertyValueSubsection
            // 
            this.Controls.Add(this.uxRadioButtonWarningL);
            this.Controls.Add(this.uxValueL);
            this.Controls.Add(this.uxValue);
            this.Name = "UIPropertyValueSubsection";
            this.Size = new System.Drawing.Size(400, 154);
            this.Controls.SetChildIndex(this.uxPropertyL, 0);
            this.Controls.SetChildIndex(this.uxProperty, 0);
            this.Controls.SetChildIndex(this.uxValue, 0);
            this.Controls.SetChildIndex(this.uxValueL, 0);
            this.Controls.SetChildIndex(this.uxRadioButtonWarningL, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uxValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label uxValueL;
        private ShapeTextBox uxValue;
        private Label uxRadioButtonWarningL;

    }
}
