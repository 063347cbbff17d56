namespace Jalsavik.Shape.Ide {
    partial class FileShortcutSubSection {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxName = new ShapeTextBox();
            this.uxShow = new System.Windows.Forms.ComboBox();
            this.uxNameL = new System.Windows.Forms.Label();
            this.uxShrtCtAdvP = new Jalsavik.Controls.IyPanel();
            this.helpButton8 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxHotKey = new Jalsavik.Controls.HotKeyInputBox();
            this.helpButton7 = new Jalsavik.Shape.Ide.HelpButton();
            this.helpButton6 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxArguments = new ShapeTextBox();
            this.helpButton5 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxDescription = new ShapeTextBox();
            this.helpButton4 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxWorkDir = new Jalsavik.Shape.Ide.TargetFolderComboBox();
            this.helpButton3 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxAdvertised = new System.Windows.Forms.CheckBox();
            this.uxIcon = new System.Windows.Forms.PictureBox();
            this.uxSelectIcon = new Jalsavik.Controls.GlassButton();
            this.uxWorkDirL = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uxShowL = new System.Windows.Forms.Label();
            this.uxCmdArgsL = new System.Windows.Forms.Label();
            this.uxIconL = new System.Windows.Forms.Label();
            this.uxDescL = new System.Windows.Forms.Label();
            this.uxTargetL = new System.Windows.Forms.Label();
            this.uxShortCutP = new Jalsavik.Controls.IyPanel();
            this.helpButton2 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxTargetFile = new Jalsavik.Shape.Ide.TargetFileComboBox();
            this.helpButton1 = new Jalsavik.Shape.Ide.HelpButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxName)).BeginInit();
            this.uxShrtCtAdvP.Panel.SuspendLayout();
            this.uxShrtCtAdvP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxIcon)).BeginInit();
            this.uxShortCutP.Panel.SuspendLayout();
            this.uxShortCutP.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxName
            // 
            this.uxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxName.Location = new System.Drawing.Point(110, 7);
            this.uxName.Margin = new System.Windows.Forms.Padding(0);
            this.uxName.Name = "uxName";
            this.uxName.Size = new System.Drawing.Size(250, 21);
            this.uxName.TabIndex = 1;
            // 
            // uxShow
            // 
            this.uxShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxShow.FormattingEnabled = true;
            this.uxShow.Items.AddRange(new object[] {
            "Normal",
            "Minimized",
            "Maximized"});
            this.uxShow.Location = new System.Drawing.Point(110, 148);
            this.uxShow.Name = "uxShow";
            this.uxShow.Size = new System.Drawing.Size(227, 21);
            this.uxShow.TabIndex = 10;
            // 
            // uxNameL
            // 
            this.uxNameL.AutoSize = true;
            this.uxNameL.Location = new System.Drawing.Point(10, 10);
            this.uxNameL.Name = "uxNameL";
            this.uxNameL.Size = new System.Drawing.Size(81, 13);
            this.uxNameL.TabIndex = 0;
            this.uxNameL.Text = "Shortcut name:";
            // 
            // uxShrtCtAdvP
            // 
            this.uxShrtCtAdvP.AutoSize = true;
            this.uxShrtCtAdvP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxShrtCtAdvP.InitiallyExpanded = false;
            this.uxShrtCtAdvP.Location = new System.Drawing.Point(0, 89);
            this.uxShrtCtAdvP.Name = "uxShrtCtAdvP";
            // 
            // uxShrtCtAdvP.Panel
            // 
            this.uxShrtCtAdvP.Panel.Controls.Add(this.helpButton8);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.helpButton7);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.helpButton6);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.helpButton5);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.helpButton4);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.helpButton3);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxHotKey);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxAdvertised);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxWorkDir);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxIcon);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxSelectIcon);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxArguments);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxDescription);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxWorkDirL);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxShow);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.label1);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxShowL);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxCmdArgsL);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxIconL);
            this.uxShrtCtAdvP.Panel.Controls.Add(this.uxDescL);
            this.uxShrtCtAdvP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxShrtCtAdvP.Panel.Size = new System.Drawing.Size(398, 210);
            this.uxShrtCtAdvP.Size = new System.Drawing.Size(400, 233);
            this.uxShrtCtAdvP.TabIndex = 1;
            this.uxShrtCtAdvP.Text = "More Shortcut Settings";
            this.uxShrtCtAdvP.UserCanFoldaway = true;
            // 
            // helpButton8
            // 
            this.helpButton8.AssociatedControl = this.uxHotKey;
            this.helpButton8.Location = new System.Drawing.Point(370, 182);
            this.helpButton8.Name = "helpButton8";
            this.helpButton8.Size = new System.Drawing.Size(22, 22);
            this.helpButton8.TabIndex = 11;
            // 
            // uxHotKey
            // 
            this.uxHotKey.Location = new System.Drawing.Point(110, 183);
            this.uxHotKey.Name = "uxHotKey";
            this.uxHotKey.NeededControlKeyFlagsList.Add((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt));
            this.uxHotKey.NeededControlKeyFlagsList.Add((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control));
            this.uxHotKey.NeededControlKeyFlagsList.Add((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt));
            this.uxHotKey.Size = new System.Drawing.Size(150, 21);
            this.uxHotKey.TabIndex = 12;
            // 
            // helpButton7
            // 
            this.helpButton7.AssociatedControl = this.uxShow;
            this.helpButton7.Location = new System.Drawing.Point(370, 148);
            this.helpButton7.Name = "helpButton7";
            this.helpButton7.Size = new System.Drawing.Size(22, 22);
            this.helpButton7.TabIndex = 11;
            // 
            // helpButton6
            // 
            this.helpButton6.AssociatedControl = this.uxArguments;
            this.helpButton6.Location = new System.Drawing.Point(370, 113);
            this.helpButton6.Name = "helpButton6";
            this.helpButton6.Size = new System.Drawing.Size(22, 22);
            this.helpButton6.TabIndex = 11;
            // 
            // uxArguments
            // 
            this.uxArguments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxArguments.DetectProperties = true;
            this.uxArguments.Location = new System.Drawing.Point(110, 113);
            this.uxArguments.Margin = new System.Windows.Forms.Padding(0);
            this.uxArguments.Name = "uxArguments";
            this.uxArguments.Size = new System.Drawing.Size(250, 21);
            this.uxArguments.TabIndex = 8;
            // 
            // helpButton5
            // 
            this.helpButton5.AssociatedControl = this.uxDescription;
            this.helpButton5.Location = new System.Drawing.Point(370, 79);
            this.helpButton5.Name = "helpButton5";
            this.helpButton5.Size = new System.Drawing.Size(22, 22);
            this.helpButton5.TabIndex = 11;
            // 
            // uxDescription
            // 
            this.uxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxDescription.DetectProperties = true;
            this.uxDescription.Location = new System.Drawing.Point(110, 79);
            this.uxDescription.Margin = new System.Windows.Forms.Padding(0);
            this.uxDescription.Name = "uxDescription";
            this.uxDescription.Size = new System.Drawing.Size(250, 21);
            this.uxDescription.TabIndex = 6;
            // 
            // helpButton4
            // 
            this.helpButton4.AssociatedControl = this.uxWorkDir;
            this.helpButton4.Location = new System.Drawing.Point(370, 47);
            this.helpButton4.Name = "helpButton4";
            this.helpButton4.Size = new System.Drawing.Size(22, 22);
            this.helpButton4.TabIndex = 11;
            // 
            // uxWorkDir
            // 
            this.uxWorkDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxWorkDir.DropDownHeight = 1;
            this.uxWorkDir.FormattingEnabled = true;
            this.uxWorkDir.IntegralHeight = false;
            this.uxWorkDir.Location = new System.Drawing.Point(110, 47);
            this.uxWorkDir.Name = "uxWorkDir";
            this.uxWorkDir.SelectedFolder = null;
            this.uxWorkDir.Size = new System.Drawing.Size(250, 22);
            this.uxWorkDir.TabIndex = 4;
            // 
            // helpButton3
            // 
            this.helpButton3.AssociatedControl = this.uxAdvertised;
            this.helpButton3.Location = new System.Drawing.Point(370, 11);
            this.helpButton3.Name = "helpButton3";
            this.helpButton3.Size = new System.Drawing.Size(22, 22);
            this.helpButton3.TabIndex = 11;
            // 
            // uxAdvertised
            // 
            this.uxAdvertised.AutoSize = true;
            this.uxAdvertised.Location = new System.Drawing.Point(282, 14);
            this.uxAdvertised.Name = "uxAdvertised";
            this.uxAdvertised.Size = new System.Drawing.Size(78, 17);
            this.uxAdvertised.TabIndex = 2;
            this.uxAdvertised.Text = "Advertised";
            this.uxAdvertised.UseVisualStyleBackColor = true;
            // 
            // uxIcon
            // 
            this.uxIcon.Location = new System.Drawing.Point(110, 14);
            this.uxIcon.Name = "uxIcon";
            this.uxIcon.Size = new System.Drawing.Size(16, 16);
            this.uxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.uxIcon.TabIndex = 16;
            this.uxIcon.TabStop = false;
            // 
            // uxSelectIcon
            // 
            this.uxSelectIcon.Location = new System.Drawing.Point(144, 10);
            this.uxSelectIcon.Name = "uxSelectIcon";
            this.uxSelectIcon.Size = new System.Drawing.Size(89, 23);
            this.uxSelectIcon.TabIndex = 1;
            this.uxSelectIcon.Text = "Select Icon...";
            this.uxSelectIcon.Click += new System.EventHandler(this.uxSelectIcon_Click);
            // 
            // uxWorkDirL
            // 
            this.uxWorkDirL.AutoSize = true;
            this.uxWorkDirL.Location = new System.Drawing.Point(10, 50);
            this.uxWorkDirL.Name = "uxWorkDirL";
            this.uxWorkDirL.Size = new System.Drawing.Size(81, 13);
            this.uxWorkDirL.TabIndex = 3;
            this.uxWorkDirL.Text = "Working folder:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 186);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Hotkey:";
            // 
            // uxShowL
            // 
            this.uxShowL.AutoSize = true;
            this.uxShowL.Location = new System.Drawing.Point(10, 151);
            this.uxShowL.Name = "uxShowL";
            this.uxShowL.Size = new System.Drawing.Size(85, 13);
            this.uxShowL.TabIndex = 9;
            this.uxShowL.Text = "Show command:";
            // 
            // uxCmdArgsL
            // 
            this.uxCmdArgsL.AutoSize = true;
            this.uxCmdArgsL.Location = new System.Drawing.Point(10, 108);
            this.uxCmdArgsL.Name = "uxCmdArgsL";
            this.uxCmdArgsL.Size = new System.Drawing.Size(76, 26);
            this.uxCmdArgsL.TabIndex = 7;
            this.uxCmdArgsL.Text = "Command line \r\nArguments:";
            // 
            // uxIconL
            // 
            this.uxIconL.AutoSize = true;
            this.uxIconL.Location = new System.Drawing.Point(10, 15);
            this.uxIconL.Name = "uxIconL";
            this.uxIconL.Size = new System.Drawing.Size(32, 13);
            this.uxIconL.TabIndex = 0;
            this.uxIconL.Text = "Icon:";
            // 
            // uxDescL
            // 
            this.uxDescL.AutoSize = true;
            this.uxDescL.Location = new System.Drawing.Point(10, 82);
            this.uxDescL.Name = "uxDescL";
            this.uxDescL.Size = new System.Drawing.Size(64, 13);
            this.uxDescL.TabIndex = 5;
            this.uxDescL.Text = "Description:";
            // 
            // uxTargetL
            // 
            this.uxTargetL.AutoSize = true;
            this.uxTargetL.Location = new System.Drawing.Point(10, 40);
            this.uxTargetL.Name = "uxTargetL";
            this.uxTargetL.Size = new System.Drawing.Size(60, 13);
            this.uxTargetL.TabIndex = 2;
            this.uxTargetL.Text = "Target file:";
            // 
            // uxShortCutP
            // 
            this.uxShortCutP.AutoSize = true;
            this.uxShortCutP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxShortCutP.Location = new System.Drawing.Point(0, 0);
            this.uxShortCutP.Name = "uxShortCutP";
            // 
            // uxShortCutP.Panel
            // 
            this.uxShortCutP.Panel.Controls.Add(this.helpButton2);
            this.uxShortCutP.Panel.Controls.Add(this.helpButton1);
            this.uxShortCutP.Panel.Controls.Add(this.uxTargetFile);
            this.uxShortCutP.Panel.Controls.Add(this.uxName);
            this.uxShortCutP.Panel.Controls.Add(this.uxNameL);
            this.uxShortCutP.Panel.Controls.Add(this.uxTargetL);
            this.uxShortCutP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxShortCutP.Panel.Size = new System.Drawing.Size(398, 66);
            this.uxShortCutP.Size = new System.Drawing.Size(400, 89);
            this.uxShortCutP.TabIndex = 0;
            this.uxShortCutP.Text = "Shortcut Settings";
            // 
            // helpButton2
            // 
            this.helpButton2.AssociatedControl = this.uxTargetFile;
            this.helpButton2.Location = new System.Drawing.Point(370, 38);
            this.helpButton2.Name = "helpButton2";
            this.helpButton2.Size = new System.Drawing.Size(22, 22);
            this.helpButton2.TabIndex = 11;
            // 
            // uxTargetFile
            // 
            this.uxTargetFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxTargetFile.DropDownHeight = 1;
            this.uxTargetFile.FormattingEnabled = true;
            this.uxTargetFile.IntegralHeight = false;
            this.uxTargetFile.Location = new System.Drawing.Point(110, 37);
            this.uxTargetFile.Name = "uxTargetFile";
            this.uxTargetFile.SelectedFile = null;
            this.uxTargetFile.Size = new System.Drawing.Size(250, 22);
            this.uxTargetFile.TabIndex = 3;
            // 
            // helpButton1
            // 
            this.helpButton1.AssociatedControl = this.uxName;
            this.helpButton1.Location = new System.Drawing.Point(370, 7);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(22, 22);
            this.helpButton1.TabIndex = 11;
            // 
            // FileShortcutSubSection
            // 
            this.Controls.Add(this.uxShrtCtAdvP);
            this.Controls.Add(this.uxShortCutP);
            this.Name = "FileShortcutSubSection";
            this.Size = new System.Drawing.Size(400, 403);
            ((System.ComponentModel.ISupportInitialize)(this.uxName)).EndInit();
            this.uxShrtCtAdvP.Panel.ResumeLayout(false);
            this.uxShrtCtAdvP.Panel.PerformLayout();
            this.uxShrtCtAdvP.ResumeLayout(false);
            this.uxShrtCtAdvP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxIcon)).EndInit();
            this.uxShortCutP.Panel.ResumeLayout(false);
            this.uxShortCutP.Panel.PerformLayout();
            this.uxShortCutP.ResumeLayout(false);
            this.uxShortCutP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ShapeTextBox uxName;
        private System.Windows.Forms.ComboBox uxShow;
        private System.Windows.Forms.Label uxNameL;
        private Jalsavik.Controls.IyPanel uxShrtCtAdvP;
        private ShapeTextBox uxArguments;
        private ShapeTextBox uxDescription;
        private System.Windows.Forms.Label uxWorkDirL;
        private System.Windows.Forms.Label uxShowL;
        private System.Windows.Forms.Label uxCmdArgsL;
        private System.Windows.Forms.Label uxIconL;
        private System.Windows.Forms.Label uxDescL;
        private System.Windows.Forms.Label uxTargetL;
        private Jalsavik.Controls.GlassButton uxSelectIcon;
        private Jalsavik.Controls.IyPanel uxShortCutP;
        private System.Windows.Forms.PictureBox uxIcon;
        private TargetFolderComboBox uxWorkDir;
        private TargetFileComboBox uxTargetFile;
        private System.Windows.Forms.CheckBox uxAdvertised;
        private Jalsavik.Controls.HotKeyInputBox uxHotKey;
        private System.Windows.Forms.Label label1;
        private HelpButton helpButton1;
        private HelpButton helpButton8;
        private HelpButton helpButton7;
        private HelpButton helpButton6;
        private HelpButton helpButton5;
        private HelpButton helpButton4;
        private HelpButton helpButton3;
        private HelpButton helpButton2;
    }
}
