namespace Jalsavik.Shape.Ide
{
    partial class UIAdvSubscribeSubsection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.uxEvents = new System.Windows.Forms.ComboBox();
            this.uxAttrL = new System.Windows.Forms.Label();
            this.uxAttr = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Event:";
            // 
            // uxEvents
            // 
            this.uxEvents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxEvents.FormattingEnabled = true;
            this.uxEvents.Location = new System.Drawing.Point(63, 4);
            this.uxEvents.Name = "uxEvents";
            this.uxEvents.Size = new System.Drawing.Size(90, 21);
            this.uxEvents.TabIndex = 1;
            // 
            // uxAttrL
            // 
            this.uxAttrL.AutoSize = true;
            this.uxAttrL.Location = new System.Drawing.Point(3, 32);
            this.uxAttrL.Name = "uxAttrL";
            this.uxAttrL.Size = new System.Drawing.Size(54, 13);
            this.uxAttrL.TabIndex = 2;
            this.uxAttrL.Text = "Attribute:";
            // 
            // uxAttr
            // 
            this.uxAttr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxAttr.FormattingEnabled = true;
            this.uxAttr.Location = new System.Drawing.Point(63, 29);
            this.uxAttr.Name = "uxAttr";
            this.uxAttr.Size = new System.Drawing.Size(90, 21);
            this.uxAttr.TabIndex = 3;
            // 
            // UIAdvSubscribeSubsection
            // 
            this.Controls.Add(this.uxAttr);
            this.Controls.Add(this.uxAttrL);
            this.Controls.Add(this.uxEvents);
            this.Controls.Add(this.label1);
            this.Name = "UIAdvSubscribeSubsection";
            this.Size = new System.Drawing.Size(156, 59);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox uxEvents;
        private System.Windows.Forms.Label uxAttrL;
        private System.Windows.Forms.ComboBox uxAttr;
    }
}
