namespace Jalsavik.Shape.Ide
{
    partial class FeaturesSection
    {
        private System.ComponentModel.IContainer components;
        private FeaturesTreeView uxFeatures;
        private Jalsavik.Controls.ToolStripEx uxToolbar;
        private System.Windows.Forms.ToolStripButton uxRemTS;
        private System.Windows.Forms.Panel uxSubsectionP;
        private Jalsavik.Controls.IyPanel uxInstallLevelP;
        private System.Windows.Forms.Label label1;
        private ShapeTextBox uxInstallLevel;
        private System.Windows.Forms.Label label2;
        private HelpButton helpButton1;
        private MainSectionPanel mainSectionPanel1;
        private System.Windows.Forms.ToolStripSplitButton uxAddTS;
        private System.Windows.Forms.ToolStripMenuItem uxAddOnSameLevel;
        private System.Windows.Forms.ToolStripMenuItem uxAddAsChildFeature;
        private Jalsavik.Controls.ControlSizeGrip uxSplit;
        private Jalsavik.Controls.IyPanel iyPanel1;
        private System.Windows.Forms.Panel panel1;

        private void InitializeComponent()
        {
            this.uxFeatures = new FeaturesTreeView();
            this.uxSubsectionP = new System.Windows.Forms.Panel();
            this.mainSectionPanel1 = new MainSectionPanel();
            this.iyPanel1 = new Jalsavik.Controls.IyPanel();
            this.uxSplit = new Jalsavik.Controls.ControlSizeGrip();
            this.uxToolbar = new Jalsavik.Controls.ToolStripEx();
            this.uxAddTS = new System.Windows.Forms.ToolStripSplitButton();
            this.uxAddOnSameLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.uxAddAsChildFeature = new System.Windows.Forms.ToolStripMenuItem();
            this.uxRemTS = new System.Windows.Forms.ToolStripButton();
            this.uxInstallLevelP = new Jalsavik.Controls.IyPanel();
            this.helpButton1 = new HelpButton();
            this.uxInstallLevel = new ShapeTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mainSectionPanel1.SuspendLayout();
            this.iyPanel1.Panel.SuspendLayout();
            this.iyPanel1.SuspendLayout();
            this.uxToolbar.SuspendLayout();
            this.uxInstallLevelP.Panel.SuspendLayout();
            this.uxInstallLevelP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxInstallLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // uxFeatures
            // 
            this.uxFeatures.AllowDrop = true;
            this.uxFeatures.DisplayTemplate = "{0}";
            this.uxFeatures.Dock = System.Windows.Forms.DockStyle.Left;
            this.uxFeatures.EnableRearrange = true;
            this.uxFeatures.LabelEdit = true;
            this.uxFeatures.Location = new System.Drawing.Point(0, 25);
            this.uxFeatures.MinimumSize = new System.Drawing.Size(100, 100);
            this.uxFeatures.Name = "uxFeatures";
            this.uxFeatures.Size = new System.Drawing.Size(225, 450);
            this.uxFeatures.TabIndex = 1;
            // 
            // uxSubsectionP
            // 
            this.uxSubsectionP.AutoScroll = true;
            this.uxSubsectionP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxSubsectionP.Location = new System.Drawing.Point(232, 25);
            this.uxSubsectionP.Name = "uxSubsectionP";
            this.uxSubsectionP.Size = new System.Drawing.Size(445, 450);
            this.uxSubsectionP.TabIndex = 2;
            // 
            // mainSectionPanel1
            // 
            this.mainSectionPanel1.Controls.Add(this.iyPanel1);
            this.mainSectionPanel1.Controls.Add(this.uxInstallLevelP);
            this.mainSectionPanel1.Location = new System.Drawing.Point(0, 0);
            this.mainSectionPanel1.Name = "mainSectionPanel1";
            this.mainSectionPanel1.Size = new System.Drawing.Size(689, 609);
            this.mainSectionPanel1.TabIndex = 78;
            // 
            // iyPanel1
            // 
            this.iyPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iyPanel1.Location = new System.Drawing.Point(5, 106);
            this.iyPanel1.Name = "iyPanel1";
            // 
            // iyPanel1.Panel
            // 
            this.iyPanel1.Panel.Controls.Add(this.panel1);
            this.iyPanel1.Panel.Controls.Add(this.uxToolbar);
            this.iyPanel1.Panel.Location = new System.Drawing.Point(1, 20);
            this.iyPanel1.Panel.Padding = new System.Windows.Forms.Padding(0);
            this.iyPanel1.Panel.Size = new System.Drawing.Size(677, 475);
            this.iyPanel1.Size = new System.Drawing.Size(679, 498);
            this.iyPanel1.TabIndex = 79;
            this.iyPanel1.Text = "Features";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uxSubsectionP);
            this.panel1.Controls.Add(this.uxSplit);
            this.panel1.Controls.Add(this.uxFeatures);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(232, 25);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(445, 450);
            this.panel1.TabIndex = 4;
            // 
            // uxSplit
            // 
            this.uxSplit.ControlToSize = this.uxFeatures;
            this.uxSplit.Dock = System.Windows.Forms.DockStyle.Left;
            this.uxSplit.Location = new System.Drawing.Point(225, 25);
            this.uxSplit.Name = "uxSplit";
            this.uxSplit.OtherControl = this.uxSubsectionP;
            this.uxSplit.Size = new System.Drawing.Size(7, 450);
            this.uxSplit.SizeType = Jalsavik.Controls.ControlSizeGrip.SizeTypeEnum.Relative;
            this.uxSplit.TabIndex = 3;
            // 
            // uxToolbar
            // 
            this.uxToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddTS,
            this.uxRemTS});
            this.uxToolbar.Location = new System.Drawing.Point(0, 0);
            this.uxToolbar.Name = "uxToolbar";
            this.uxToolbar.Size = new System.Drawing.Size(677, 25);
            this.uxToolbar.TabIndex = 0;
            this.uxToolbar.Text = "toolStrip1";
            // 
            // uxAddTS
            // 
            this.uxAddTS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddOnSameLevel,
            this.uxAddAsChildFeature});
            this.uxAddTS.Image = Jalsavik.Shape.Properties.Resources.Add16;
            this.uxAddTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxAddTS.Name = "uxAddTS";
            this.uxAddTS.Size = new System.Drawing.Size(109, 22);
            this.uxAddTS.Text = "Add feature...";
            this.uxAddTS.ButtonClick += new System.EventHandler(this.uxAddOnSameLevel_Click);
            // 
            // uxAddOnSameLevel
            // 
            this.uxAddOnSameLevel.Name = "uxAddOnSameLevel";
            this.uxAddOnSameLevel.Size = new System.Drawing.Size(148, 22);
            this.uxAddOnSameLevel.Text = "on same level";
            this.uxAddOnSameLevel.Click += new System.EventHandler(this.uxAddOnSameLevel_Click);
            // 
            // uxAddAsChildFeature
            // 
            this.uxAddAsChildFeature.Name = "uxAddAsChildFeature";
            this.uxAddAsChildFeature.Size = new System.Drawing.Size(148, 22);
            this.uxAddAsChildFeature.Text = "as child feature";
            this.uxAddAsChildFeature.Click += new System.EventHandler(this.uxAddAsChild_Click);
            // 
            // uxRemTS
            // 
            this.uxRemTS.Image = Jalsavik.Shape.Properties.Resources.Remove16;
            this.uxRemTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxRemTS.Name = "uxRemTS";
            this.uxRemTS.Size = new System.Drawing.Size(66, 22);
            this.uxRemTS.Text = "Remove";
            this.uxRemTS.Click += new System.EventHandler(this.uxRemFeature_Click);
            // 
            // uxInstallLevelP
            // 
            this.uxInstallLevelP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxInstallLevelP.HeaderImage = ShapeResources.Features32;
            this.uxInstallLevelP.Location = new System.Drawing.Point(5, 5);
            this.uxInstallLevelP.Name = "uxInstallLevelP";
            // 
            // uxInstallLevelP.Panel
            // 
            this.uxInstallLevelP.Panel.Controls.Add(this.helpButton1);
            this.uxInstallLevelP.Panel.Controls.Add(this.label2);
            this.uxInstallLevelP.Panel.Controls.Add(this.label1);
            this.uxInstallLevelP.Panel.Controls.Add(this.uxInstallLevel);
            this.uxInstallLevelP.Panel.Location = new System.Drawing.Point(1, 37);
            this.uxInstallLevelP.Panel.Size = new System.Drawing.Size(677, 61);
            this.uxInstallLevelP.Size = new System.Drawing.Size(679, 101);
            this.uxInstallLevelP.TabIndex = 77;
            this.uxInstallLevelP.Text = "Global install level";
            this.uxInstallLevelP.UserCanFoldaway = true;
            // 
            // helpButton1
            // 
            this.helpButton1.AssociatedControl = this.uxInstallLevel;
            this.helpButton1.Location = new System.Drawing.Point(650, 7);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(22, 22);
            this.helpButton1.TabIndex = 5;
            // 
            // uxInstallLevel
            // 
            this.uxInstallLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxInstallLevel.Location = new System.Drawing.Point(134, 8);
            this.uxInstallLevel.Margin = new System.Windows.Forms.Padding(0);
            this.uxInstallLevel.Name = "uxInstallLevel";
            this.uxInstallLevel.RegexForce = true;
            this.uxInstallLevel.RegexUse = true;
            this.uxInstallLevel.Size = new System.Drawing.Size(513, 21);
            this.uxInstallLevel.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Global install level:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(134, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(524, 27);
            this.label1.TabIndex = 3;
            this.label1.Text = "All features with an install level below or equal to the global install level are selected by default.";
            // 
            // FeaturesSection
            // 
            this.Controls.Add(this.mainSectionPanel1);
            this.Name = "FeaturesSection";
            this.Size = new System.Drawing.Size(689, 609);
            this.mainSectionPanel1.ResumeLayout(false);
            this.iyPanel1.Panel.ResumeLayout(false);
            this.iyPanel1.Panel.PerformLayout();
            this.iyPanel1.ResumeLayout(false);
            this.iyPanel1.PerformLayout();
            this.uxToolbar.ResumeLayout(false);
            this.uxToolbar.PerformLayout();
            this.uxInstallLevelP.Panel.ResumeLayout(false);
            this.uxInstallLevelP.Panel.PerformLayout();
            this.uxInstallLevelP.ResumeLayout(false);
            this.uxInstallLevelP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxInstallLevel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
