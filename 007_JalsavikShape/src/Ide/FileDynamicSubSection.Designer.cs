namespace Jalsavik.Shape.Ide
{
    partial class FileDynamicSubSection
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
            this.uxDynSource = new ShapeTextBox();
            this.uxSourceL = new System.Windows.Forms.Label();
            this.uxFilterL = new System.Windows.Forms.Label();
            this.uxFilter = new ShapeTextBox();
            this.uxDynSettingsP = new Jalsavik.Controls.IyPanel();
            this.uxSelSrcFolder = new Jalsavik.Controls.GlassButton();
            this.uxSubF = new System.Windows.Forms.CheckBox();
            this.helpButton2 = new HelpButton();
            this.helpButton1 = new HelpButton();
            this.uxDynAdvP = new Jalsavik.Controls.IyPanel();
            this.helpButton3 = new HelpButton();
            this.uxResolveTypeKeep = new System.Windows.Forms.RadioButton();
            this.uxResolveTypeOverwrite = new System.Windows.Forms.RadioButton();
            this.uxResolveL = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uxDynSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFilter)).BeginInit();
            this.uxDynSettingsP.Panel.SuspendLayout();
            this.uxDynSettingsP.SuspendLayout();
            this.uxDynAdvP.Panel.SuspendLayout();
            this.uxDynAdvP.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxDynSource
            // 
            this.uxDynSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxDynSource.Location = new System.Drawing.Point(110, 9);
            this.uxDynSource.Margin = new System.Windows.Forms.Padding(0);
            this.uxDynSource.Name = "uxDynSource";
            this.uxDynSource.Size = new System.Drawing.Size(223, 21);
            this.uxDynSource.TabIndex = 1;
            // 
            // uxSourceL
            // 
            this.uxSourceL.AutoSize = true;
            this.uxSourceL.Location = new System.Drawing.Point(10, 12);
            this.uxSourceL.Name = "uxSourceL";
            this.uxSourceL.Size = new System.Drawing.Size(91, 13);
            this.uxSourceL.TabIndex = 0;
            this.uxSourceL.Text = "Folder on source:";
            // 
            // uxFilterL
            // 
            this.uxFilterL.AutoSize = true;
            this.uxFilterL.Location = new System.Drawing.Point(10, 41);
            this.uxFilterL.Name = "uxFilterL";
            this.uxFilterL.Size = new System.Drawing.Size(35, 13);
            this.uxFilterL.TabIndex = 2;
            this.uxFilterL.Text = "Filter:";
            // 
            // uxFilter
            // 
            this.uxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxFilter.Location = new System.Drawing.Point(110, 38);
            this.uxFilter.Margin = new System.Windows.Forms.Padding(0);
            this.uxFilter.Name = "uxFilter";
            this.uxFilter.Size = new System.Drawing.Size(254, 21);
            this.uxFilter.TabIndex = 3;
            // 
            // uxDynSettingsP
            // 
            this.uxDynSettingsP.AutoSize = true;
            this.uxDynSettingsP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxDynSettingsP.Location = new System.Drawing.Point(0, 0);
            this.uxDynSettingsP.Name = "uxDynSettingsP";
            // 
            // uxDynSettingsP.Panel
            // 
            this.uxDynSettingsP.Panel.Controls.Add(this.uxSelSrcFolder);
            this.uxDynSettingsP.Panel.Controls.Add(this.uxSubF);
            this.uxDynSettingsP.Panel.Controls.Add(this.helpButton2);
            this.uxDynSettingsP.Panel.Controls.Add(this.helpButton1);
            this.uxDynSettingsP.Panel.Controls.Add(this.uxFilter);
            this.uxDynSettingsP.Panel.Controls.Add(this.uxFilterL);
            this.uxDynSettingsP.Panel.Controls.Add(this.uxDynSource);
            this.uxDynSettingsP.Panel.Controls.Add(this.uxSourceL);
            this.uxDynSettingsP.Panel.Size = new System.Drawing.Size(398, 90);
            this.uxDynSettingsP.Size = new System.Drawing.Size(400, 113);
            this.uxDynSettingsP.TabIndex = 0;
            this.uxDynSettingsP.Text = "Dynamic Files";
            // 
            // uxSelSrcFolder
            // 
            this.uxSelSrcFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSelSrcFolder.Image = global::Jalsavik.Shape.Properties.Resources.Folder16;
            this.uxSelSrcFolder.Location = new System.Drawing.Point(336, 8);
            this.uxSelSrcFolder.Name = "uxSelSrcFolder";
            this.uxSelSrcFolder.Size = new System.Drawing.Size(27, 23);
            this.uxSelSrcFolder.TabIndex = 13;
            this.uxSelSrcFolder.Click += new System.EventHandler(this.uxSelSrcFolder_Click);
            // 
            // uxSubF
            // 
            this.uxSubF.AutoSize = true;
            this.uxSubF.Location = new System.Drawing.Point(110, 67);
            this.uxSubF.Name = "uxSubF";
            this.uxSubF.Size = new System.Drawing.Size(114, 17);
            this.uxSubF.TabIndex = 12;
            this.uxSubF.Text = "Include subfolders";
            this.uxSubF.UseVisualStyleBackColor = true;
            // 
            // helpButton2
            // 
            this.helpButton2.AssociatedControl = this.uxFilter;
            this.helpButton2.Location = new System.Drawing.Point(369, 37);
            this.helpButton2.Name = "helpButton2";
            this.helpButton2.Size = new System.Drawing.Size(22, 22);
            this.helpButton2.TabIndex = 11;
            // 
            // helpButton1
            // 
            this.helpButton1.AssociatedControl = this.uxDynSource;
            this.helpButton1.Location = new System.Drawing.Point(369, 8);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(22, 22);
            this.helpButton1.TabIndex = 11;
            // 
            // uxDynAdvP
            // 
            this.uxDynAdvP.AutoSize = true;
            this.uxDynAdvP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxDynAdvP.InitiallyExpanded = false;
            this.uxDynAdvP.Location = new System.Drawing.Point(0, 113);
            this.uxDynAdvP.Name = "uxDynAdvP";
            // 
            // uxDynAdvP.Panel
            // 
            this.uxDynAdvP.Panel.Controls.Add(this.helpButton3);
            this.uxDynAdvP.Panel.Controls.Add(this.uxResolveTypeKeep);
            this.uxDynAdvP.Panel.Controls.Add(this.uxResolveTypeOverwrite);
            this.uxDynAdvP.Panel.Controls.Add(this.uxResolveL);
            this.uxDynAdvP.Panel.Size = new System.Drawing.Size(398, 52);
            this.uxDynAdvP.Size = new System.Drawing.Size(400, 75);
            this.uxDynAdvP.TabIndex = 1;
            this.uxDynAdvP.Text = "Dynamic files settings";
            this.uxDynAdvP.UserCanFoldaway = true;
            // 
            // helpButton3
            // 
            this.helpButton3.AssociatedControl = this.uxDynAdvP;
            this.helpButton3.Location = new System.Drawing.Point(369, 3);
            this.helpButton3.Name = "helpButton3";
            this.helpButton3.Size = new System.Drawing.Size(22, 22);
            this.helpButton3.TabIndex = 11;
            // 
            // uxResolveTypeKeep
            // 
            this.uxResolveTypeKeep.AutoSize = true;
            this.uxResolveTypeKeep.Location = new System.Drawing.Point(110, 8);
            this.uxResolveTypeKeep.Name = "uxResolveTypeKeep";
            this.uxResolveTypeKeep.Size = new System.Drawing.Size(111, 17);
            this.uxResolveTypeKeep.TabIndex = 1;
            this.uxResolveTypeKeep.TabStop = true;
            this.uxResolveTypeKeep.Text = "Keep existing files";
            this.uxResolveTypeKeep.UseVisualStyleBackColor = true;
            // 
            // uxResolveTypeOverwrite
            // 
            this.uxResolveTypeOverwrite.AutoSize = true;
            this.uxResolveTypeOverwrite.Location = new System.Drawing.Point(110, 29);
            this.uxResolveTypeOverwrite.Name = "uxResolveTypeOverwrite";
            this.uxResolveTypeOverwrite.Size = new System.Drawing.Size(135, 17);
            this.uxResolveTypeOverwrite.TabIndex = 2;
            this.uxResolveTypeOverwrite.TabStop = true;
            this.uxResolveTypeOverwrite.Text = "Overwrite existing files";
            this.uxResolveTypeOverwrite.UseVisualStyleBackColor = true;
            // 
            // uxResolveL
            // 
            this.uxResolveL.AutoSize = true;
            this.uxResolveL.Location = new System.Drawing.Point(10, 10);
            this.uxResolveL.Name = "uxResolveL";
            this.uxResolveL.Size = new System.Drawing.Size(85, 13);
            this.uxResolveL.TabIndex = 0;
            this.uxResolveL.Text = "When resolving:";
            // 
            // FileDynamicSubSection
            // 
            this.Controls.Add(this.uxDynAdvP);
            this.Controls.Add(this.uxDynSettingsP);
            this.Name = "FileDynamicSubSection";
            this.Size = new System.Drawing.Size(400, 252);
            ((System.ComponentModel.ISupportInitialize)(this.uxDynSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFilter)).EndInit();
            this.uxDynSettingsP.Panel.ResumeLayout(false);
            this.uxDynSettingsP.Panel.PerformLayout();
            this.uxDynSettingsP.ResumeLayout(false);
            this.uxDynSettingsP.PerformLayout();
            this.uxDynAdvP.Panel.ResumeLayout(false);
            this.uxDynAdvP.Panel.PerformLayout();
            this.uxDynAdvP.ResumeLayout(false);
            this.uxDynAdvP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ShapeTextBox uxDynSource;
        private System.Windows.Forms.Label uxSourceL;
        private System.Windows.Forms.Label uxFilterL;
        private ShapeTextBox uxFilter;
        private Jalsavik.Controls.IyPanel uxDynSettingsP;
        private Jalsavik.Controls.IyPanel uxDynAdvP;
        private System.Windows.Forms.Label uxResolveL;
        private System.Windows.Forms.RadioButton uxResolveTypeKeep;
        private System.Windows.Forms.RadioButton uxResolveTypeOverwrite;
        private HelpButton helpButton2;
        private HelpButton helpButton1;
        private HelpButton helpButton3;
        private System.Windows.Forms.CheckBox uxSubF;
        private Jalsavik.Controls.GlassButton uxSelSrcFolder;
    }
}
