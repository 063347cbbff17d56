namespace Jalsavik.Shape.Ide
{
    partial class UIAdvConditionSubsection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uxActionL = new System.Windows.Forms.Label();
            this.uxActions = new System.Windows.Forms.ComboBox();
            this.uxConditionL = new System.Windows.Forms.Label();
            this.uxCondition = new ShapeTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.uxCondition)).BeginInit();
            this.SuspendLayout();
            // 
            // uxActionL
            // 
            this.uxActionL.AutoSize = true;
            this.uxActionL.Location = new System.Drawing.Point(3, 7);
            this.uxActionL.Name = "uxActionL";
            this.uxActionL.Size = new System.Drawing.Size(41, 13);
            this.uxActionL.TabIndex = 0;
            this.uxActionL.Text = "Action:";
            // 
            // uxActions
            // 
            this.uxActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxActions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxActions.FormattingEnabled = true;
            this.uxActions.Location = new System.Drawing.Point(63, 4);
            this.uxActions.Name = "uxActions";
            this.uxActions.Size = new System.Drawing.Size(87, 21);
            this.uxActions.TabIndex = 1;
            // 
            // uxConditionL
            // 
            this.uxConditionL.AutoSize = true;
            this.uxConditionL.Location = new System.Drawing.Point(3, 32);
            this.uxConditionL.Name = "uxConditionL";
            this.uxConditionL.Size = new System.Drawing.Size(56, 13);
            this.uxConditionL.TabIndex = 2;
            this.uxConditionL.Text = "Condition:";
            // 
            // uxCondition
            // 
            this.uxCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCondition.Location = new System.Drawing.Point(63, 32);
            this.uxCondition.Margin = new System.Windows.Forms.Padding(0);
            this.uxCondition.Mode = ShapeTextBoxMode.ConditionBuilder;
            this.uxCondition.Name = "uxCondition";
            this.uxCondition.Size = new System.Drawing.Size(87, 21);
            this.uxCondition.TabIndex = 3;
            // 
            // UIAdvConditionSubsection
            // 
            this.Controls.Add(this.uxCondition);
            this.Controls.Add(this.uxConditionL);
            this.Controls.Add(this.uxActions);
            this.Controls.Add(this.uxActionL);
            this.Name = "UIAdvConditionSubsection";
            this.Size = new System.Drawing.Size(153, 65);
            ((System.ComponentModel.ISupportInitialize)(this.uxCondition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label uxActionL;
        private System.Windows.Forms.ComboBox uxActions;
        private System.Windows.Forms.Label uxConditionL;
        private ShapeTextBox uxCondition;
    }
}
