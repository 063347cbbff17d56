namespace Jalsavik.Shape.Ide
{
    partial class UIPropertySubsection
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
            this.uxPropertyL = new System.Windows.Forms.Label();
            this.uxProperty = new Jalsavik.Shape.Ide.PropertiesComboBox();
            this.uxIndirect = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // uxPropertyL
            // 
            this.uxPropertyL.AutoSize = true;
            this.uxPropertyL.Location = new System.Drawing.Point(3, 10);
            this.uxPropertyL.Name = "uxPropertyL";
            this.uxPropertyL.Size = new System.Drawing.Size(163, 13);
            this.uxPropertyL.TabIndex = 0;
            this.uxPropertyL.Text = "Property to set with this control:";
            // 
            // uxProperty
            // 
            this.uxProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxProperty.IntegralHeight = false;
            this.uxProperty.Location = new System.Drawing.Point(5, 26);
            this.uxProperty.Name = "uxProperty";
            this.uxProperty.Size = new System.Drawing.Size(390, 21);
            this.uxProperty.TabIndex = 1;
            // 
            // uxIndirect
            // 
            this.uxIndirect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxIndirect.Location = new System.Drawing.Point(6, 53);
            this.uxIndirect.Name = "uxIndirect";
            this.uxIndirect.Size = new System.Drawing.Size(389, 36);
            this.uxIndirect.TabIndex = 2;
            this.uxIndirect.Text = "Indirect (set the property value of the specified property\'s value)";
            this.uxIndirect.UseVisualStyleBackColor = true;
            // 
            // UIPropertySubsection
            // 
            this.Controls.Add(this.uxIndirect);
            this.Controls.Add(this.uxProperty);
            this.Controls.Add(this.uxPropertyL);
            this.Name = "UIPropertySubsection";
            this.Size = new System.Drawing.Size(400, 107);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label uxPropertyL;
        protected PropertiesComboBox uxProperty;
        protected System.Windows.Forms.CheckBox uxIndirect;

    }
}
