using System.Windows.Forms;
using Jalsavik.Controls;
namespace Jalsavik.Shape.Ide
{
    partial class CustomSequenceSubsection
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
            this.uxActionL = new System.Windows.Forms.Label();
            this.uxAction = new Jalsavik.Controls.ListViewComboBox();
            this.helpButton3 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxSequenceActionP.Panel.SuspendLayout();
            this.uxSequenceActionP.SuspendLayout();
            this.uxScheduling.Panel.SuspendLayout();
            this.uxScheduling.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxSequenceActionP.Panel
            // 
            this.uxSequenceActionP.Panel.Controls.Add(this.helpButton3);
            this.uxSequenceActionP.Panel.Controls.Add(this.uxAction);
            this.uxSequenceActionP.Panel.Controls.Add(this.uxActionL);
            this.uxSequenceActionP.Panel.Size = new System.Drawing.Size(398, 37);
            this.uxSequenceActionP.Size = new System.Drawing.Size(400, 77);
            // 
            // uxScheduling
            // 
            this.uxScheduling.Location = new System.Drawing.Point(0, 84);
            this.uxScheduling.Panel.Size = new System.Drawing.Size(398, 120);
            this.uxScheduling.Size = new System.Drawing.Size(400, 143);
            // 
            // uxSizeAction
            // 
            this.uxSizeAction.Location = new System.Drawing.Point(0, 77);
            // 
            // uxActionL
            // 
            this.uxActionL.AutoSize = true;
            this.uxActionL.Location = new System.Drawing.Point(10, 12);
            this.uxActionL.Name = "uxActionL";
            this.uxActionL.Size = new System.Drawing.Size(41, 13);
            this.uxActionL.TabIndex = 0;
            this.uxActionL.Text = "Action:";
            // 
            // uxAction
            // 
            this.uxAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.uxAction.DropDownHeight = 1;
            this.uxAction.FormattingEnabled = true;
            this.uxAction.IntegralHeight = false;
            this.uxAction.Location = new System.Drawing.Point(110, 9);
            this.uxAction.Name = "uxAction";
            this.uxAction.Size = new System.Drawing.Size(257, 22);
            this.uxAction.TabIndex = 1;
            // 
            // helpButton3
            // 
            this.helpButton3.AssociatedControl = this.uxAction;
            this.helpButton3.Location = new System.Drawing.Point(370, 9);
            this.helpButton3.Name = "helpButton3";
            this.helpButton3.Size = new System.Drawing.Size(22, 22);
            this.helpButton3.TabIndex = 12;
            // 
            // CustomSequenceSubsection
            // 
            this.Name = "CustomSequenceSubsection";
            this.Size = new System.Drawing.Size(400, 274);
            this.uxSequenceActionP.Panel.ResumeLayout(false);
            this.uxSequenceActionP.Panel.PerformLayout();
            this.uxSequenceActionP.ResumeLayout(false);
            this.uxSequenceActionP.PerformLayout();
            this.uxScheduling.Panel.ResumeLayout(false);
            this.uxScheduling.Panel.PerformLayout();
            this.uxScheduling.ResumeLayout(false);
            this.uxScheduling.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label uxActionL;
        protected ListViewComboBox uxAction;
        private HelpButton helpButton3;
    }
}
