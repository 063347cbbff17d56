using System.ComponentModel;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
    partial class SequencesSubSection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.msiName = new System.Windows.Forms.ColumnHeader();
            this.uxToolbar = new Jalsavik.Controls.ToolStripEx();
            this.uxAddTS = new System.Windows.Forms.ToolStripButton();
            this.uxRemTS = new System.Windows.Forms.ToolStripButton();
            this.uxHelpL = new System.Windows.Forms.Label();
            this.uxMainSectionP.SuspendLayout();
            this.uxToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxSubEntityList
            // 
            this.uxSubEntityList.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSubEntityList.MinimumSize = new System.Drawing.Size(75, 25);
            this.uxSubEntityList.Size = new System.Drawing.Size(190, 42);
            // 
            // uxSplit
            // 
            this.uxSplit.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSplit.Location = new System.Drawing.Point(5, 47);
            this.uxSplit.RelativeResizeControl = null;
            this.uxSplit.Size = new System.Drawing.Size(190, 7);
            this.uxSplit.SizeType = ControlSizeGrip.SizeTypeEnum.RelativeDualSplitter;
            // 
            // uxSubSectionPanel
            // 
            this.uxSubSectionPanel.AutoSize = true;
            this.uxSubSectionPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uxSubSectionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSubSectionPanel.Location = new System.Drawing.Point(5, 54);
            this.uxSubSectionPanel.Size = new System.Drawing.Size(190, 0);
            // 
            // uxMainSectionP
            // 
            this.uxMainSectionP.AutoSize = true;
            this.uxMainSectionP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxMainSectionP.Location = new System.Drawing.Point(0, 65);
            this.uxMainSectionP.Size = new System.Drawing.Size(200, 59);
            // 
            // msiName
            // 
            this.msiName.Text = "MSI Property Name";
            // 
            // uxToolbar
            // 
            this.uxToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddTS,
            this.uxRemTS});
            this.uxToolbar.Location = new System.Drawing.Point(0, 40);
            this.uxToolbar.Name = "uxToolbar";
            this.uxToolbar.Size = new System.Drawing.Size(200, 25);
            this.uxToolbar.TabIndex = 70;
            this.uxToolbar.Text = "toolStrip1";
            // 
            // uxAddTS
            // 
            this.uxAddTS.Image = global::Jalsavik.Shape.Properties.Resources.Add16;
            this.uxAddTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxAddTS.Name = "uxAddTS";
            this.uxAddTS.Size = new System.Drawing.Size(118, 22);
            this.uxAddTS.Text = "Add sequence item";
            this.uxAddTS.Click += new System.EventHandler(this.uxAddTS_Click);
            // 
            // uxRemTS
            // 
            this.uxRemTS.Image = global::Jalsavik.Shape.Properties.Resources.Remove16;
            this.uxRemTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxRemTS.Name = "uxRemTS";
            this.uxRemTS.Size = new System.Drawing.Size(66, 22);
            this.uxRemTS.Text = "Remove";
            this.uxRemTS.Click += new System.EventHandler(this.uxRemTS_Click);
            // 
            // uxHelpL
            // 
            this.uxHelpL.AutoSize = true;
            this.uxHelpL.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxHelpL.Location = new System.Drawing.Point(0, 24);
            this.uxHelpL.Name = "uxHelpL";
            this.uxHelpL.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.uxHelpL.Size = new System.Drawing.Size(63, 16);
            this.uxHelpL.TabIndex = 71;
            this.uxHelpL.Text = "Sequences:";
            // 
            // SequencesSubSection
            // 
            this.AutoSize = true;
            this.Controls.Add(this.uxToolbar);
            this.Controls.Add(this.uxHelpL);
            this.MinimumSize = new System.Drawing.Size(0, 50);
            this.Name = "SequencesSubSection";
            this.Size = new System.Drawing.Size(200, 199);
            this.Controls.SetChildIndex(this.uxHelpL, 0);
            this.Controls.SetChildIndex(this.uxToolbar, 0);
            this.Controls.SetChildIndex(this.uxMainSectionP, 0);
            this.uxMainSectionP.ResumeLayout(false);
            this.uxMainSectionP.PerformLayout();
            this.uxToolbar.ResumeLayout(false);
            this.uxToolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ColumnHeader msiName;
        private ToolStripEx uxToolbar;
        private System.Windows.Forms.ToolStripButton uxAddTS;
        private System.Windows.Forms.ToolStripButton uxRemTS;
        private System.Windows.Forms.Label uxHelpL;

    }
}
