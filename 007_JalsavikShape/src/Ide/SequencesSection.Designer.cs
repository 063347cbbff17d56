using System.Windows.Forms;
using Jalsavik.Controls;
namespace Jalsavik.Shape.Ide
{
    partial class SequencesSection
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
            this.msiName = new System.Windows.Forms.ColumnHeader();
            this.uxToolbar = new Jalsavik.Controls.ToolStripEx();
            this.uxAddTS = new System.Windows.Forms.ToolStripDropDownButton();
            this.uxMenuCA = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuShow = new System.Windows.Forms.ToolStripMenuItem();
            this.uxRemTS = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.exportToSCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMainSectionP.SuspendLayout();
            this.uxToolbar.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxSubEntityList
            // 
            this.uxSubEntityList.Size = new System.Drawing.Size(294, 425);
            // 
            // uxSplit
            // 
            this.uxSplit.Location = new System.Drawing.Point(299, 5);
            this.uxSplit.Size = new System.Drawing.Size(7, 425);
            // 
            // uxSubSectionPanel
            // 
            this.uxSubSectionPanel.Location = new System.Drawing.Point(306, 5);
            this.uxSubSectionPanel.Size = new System.Drawing.Size(632, 425);
            // 
            // msiName
            // 
            this.msiName.Text = "MSI Property Name";
            // 
            // uxMainSectionP
            // 
            this.uxMainSectionP.Location = new System.Drawing.Point(0, 55);
            this.uxMainSectionP.Size = new System.Drawing.Size(943, 435);
            // 
            // uxToolbar
            // 
            this.uxToolbar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.uxToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddTS,
            this.uxRemTS});
            this.uxToolbar.Location = new System.Drawing.Point(0, 24);
            this.uxToolbar.Name = "uxToolbar";
            this.uxToolbar.Size = new System.Drawing.Size(943, 31);
            this.uxToolbar.TabIndex = 74;
            // 
            // uxAddTS
            // 
            this.uxAddTS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxMenuCA,
            this.uxMenuShow});
            this.uxAddTS.Image = global::Jalsavik.Shape.Properties.Resources.Add24;
            this.uxAddTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxAddTS.Name = "uxAddTS";
            this.uxAddTS.Size = new System.Drawing.Size(135, 28);
            this.uxAddTS.Text = "Add sequence item";
            // 
            // uxMenuCA
            // 
            this.uxMenuCA.Name = "uxMenuCA";
            this.uxMenuCA.Size = new System.Drawing.Size(152, 22);
            this.uxMenuCA.Text = "Custom Action";
            this.uxMenuCA.Click += new System.EventHandler(this.uxMenuCA_Click);
            // 
            // uxMenuShow
            // 
            this.uxMenuShow.Name = "uxMenuShow";
            this.uxMenuShow.Size = new System.Drawing.Size(152, 22);
            this.uxMenuShow.Text = "Show Dialog";
            this.uxMenuShow.Click += new System.EventHandler(this.uxMenuShow_Click);
            // 
            // uxRemTS
            // 
            this.uxRemTS.Image = global::Jalsavik.Shape.Properties.Resources.Remove24;
            this.uxRemTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxRemTS.Name = "uxRemTS";
            this.uxRemTS.Size = new System.Drawing.Size(74, 28);
            this.uxRemTS.Text = "Remove";
            this.uxRemTS.Click += new System.EventHandler(this.uxRemTS_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToSCToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(943, 24);
            this.menuStrip1.TabIndex = 75;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // exportToSCToolStripMenuItem
            // 
            this.exportToSCToolStripMenuItem.Name = "exportToSCToolStripMenuItem";
            this.exportToSCToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.exportToSCToolStripMenuItem.Text = "Export to SC";
            this.exportToSCToolStripMenuItem.Click += new System.EventHandler(this.uxExportSC_Click);
            // 
            // SequencesSection
            // 
            this.Controls.Add(this.uxToolbar);
            this.Controls.Add(this.menuStrip1);
            this.Name = "SequencesSection";
            this.Size = new System.Drawing.Size(943, 490);
            this.Controls.SetChildIndex(this.menuStrip1, 0);
            this.Controls.SetChildIndex(this.uxToolbar, 0);
            this.Controls.SetChildIndex(this.uxMainSectionP, 0);
            this.uxMainSectionP.ResumeLayout(false);
            this.uxToolbar.ResumeLayout(false);
            this.uxToolbar.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ColumnHeader msiName;
        private ToolStripEx uxToolbar;
        private ToolStripDropDownButton uxAddTS;
        private ToolStripMenuItem uxMenuCA;
        private ToolStripMenuItem uxMenuShow;
        private ToolStripButton uxRemTS;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem exportToSCToolStripMenuItem;
    }
}
