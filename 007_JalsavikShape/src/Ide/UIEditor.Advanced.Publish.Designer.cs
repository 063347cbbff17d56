namespace Jalsavik.Shape.Ide
{
    partial class UIAdvPublishSubsection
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
            this.uxArgument = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uxEvents = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.uxCondition = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxConditionL = new System.Windows.Forms.Label();
            this.uxArgumentRef = new Jalsavik.Controls.ListViewComboBox();
            this.uxPropertyValue = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxPropertyValueL = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uxArgument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPropertyValue)).BeginInit();
            this.SuspendLayout();
            // 
            // uxArgument
            // 
            this.uxArgument.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxArgument.Location = new System.Drawing.Point(63, 29);
            this.uxArgument.Margin = new System.Windows.Forms.Padding(0);
            this.uxArgument.Name = "uxArgument";
            this.uxArgument.Size = new System.Drawing.Size(145, 21);
            this.uxArgument.TabIndex = 0;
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
            this.uxEvents.Size = new System.Drawing.Size(145, 21);
            this.uxEvents.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Argument:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(6, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(205, 38);
            this.label3.TabIndex = 8;
            this.label3.Text = "To change the ordering of this action, just move it in the list above.";
            // 
            // uxCondition
            // 
            this.uxCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCondition.Location = new System.Drawing.Point(63, 56);
            this.uxCondition.Margin = new System.Windows.Forms.Padding(0);
            this.uxCondition.Mode = Jalsavik.Shape.Ide.ShapeTextBoxMode.ConditionBuilder;
            this.uxCondition.Name = "uxCondition";
            this.uxCondition.Size = new System.Drawing.Size(145, 21);
            this.uxCondition.TabIndex = 5;
            // 
            // uxConditionL
            // 
            this.uxConditionL.AutoSize = true;
            this.uxConditionL.Location = new System.Drawing.Point(3, 58);
            this.uxConditionL.Name = "uxConditionL";
            this.uxConditionL.Size = new System.Drawing.Size(56, 13);
            this.uxConditionL.TabIndex = 4;
            this.uxConditionL.Text = "Condition:";
            // 
            // uxArgumentRef
            // 
            this.uxArgumentRef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxArgumentRef.DropDownHeight = 1;
            this.uxArgumentRef.FormattingEnabled = true;
            this.uxArgumentRef.IntegralHeight = false;
            this.uxArgumentRef.Location = new System.Drawing.Point(63, 29);
            this.uxArgumentRef.Name = "uxArgumentRef";
            this.uxArgumentRef.Size = new System.Drawing.Size(145, 22);
            this.uxArgumentRef.TabIndex = 3;
            this.uxArgumentRef.Visible = false;
            // 
            // uxPropertyValue
            // 
            this.uxPropertyValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxPropertyValue.Location = new System.Drawing.Point(63, 83);
            this.uxPropertyValue.Margin = new System.Windows.Forms.Padding(0);
            this.uxPropertyValue.Name = "uxPropertyValue";
            this.uxPropertyValue.Size = new System.Drawing.Size(145, 21);
            this.uxPropertyValue.TabIndex = 7;
            // 
            // uxPropertyValueL
            // 
            this.uxPropertyValueL.AutoSize = true;
            this.uxPropertyValueL.Location = new System.Drawing.Point(3, 85);
            this.uxPropertyValueL.Name = "uxPropertyValueL";
            this.uxPropertyValueL.Size = new System.Drawing.Size(37, 13);
            this.uxPropertyValueL.TabIndex = 6;
            this.uxPropertyValueL.Text = "Value:";
            // 
            // UIAdvPublishSubsection
            // 
            this.Controls.Add(this.uxPropertyValue);
            this.Controls.Add(this.uxPropertyValueL);
            this.Controls.Add(this.uxArgumentRef);
            this.Controls.Add(this.uxCondition);
            this.Controls.Add(this.uxConditionL);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.uxEvents);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uxArgument);
            this.Name = "UIAdvPublishSubsection";
            this.Size = new System.Drawing.Size(211, 162);
            ((System.ComponentModel.ISupportInitialize)(this.uxArgument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPropertyValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private ShapeTextBox uxArgument;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox uxEvents;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private ShapeTextBox uxCondition;
        private System.Windows.Forms.Label uxConditionL;
        private Jalsavik.Controls.ListViewComboBox uxArgumentRef;
        private ShapeTextBox uxPropertyValue;
        private System.Windows.Forms.Label uxPropertyValueL;
    }
}
