namespace Jalsavik.Shape.Ide
{
	partial class FileTargetChangeSubSection
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label uxDestL;
		private ShapeTextBox uxTargetFilename;
		private System.Windows.Forms.ComboBox uxTargetAction;
		private System.Windows.Forms.Label uxActionL;
		private ShapeTextBox uxSourceFilepath;
		private System.Windows.Forms.Label uxSourceL;
		private Jalsavik.Controls.IyPanel uxTargetSetP;
		private HelpButton helpButton2;
		private HelpButton helpButton1;
		private HelpButton helpButton8;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.uxDestL = new System.Windows.Forms.Label();
			this.uxTargetFilename = new ShapeTextBox();
			this.uxTargetAction = new System.Windows.Forms.ComboBox();
			this.uxActionL = new System.Windows.Forms.Label();
			this.uxSourceFilepath = new ShapeTextBox();
			this.uxSourceL = new System.Windows.Forms.Label();
			this.uxTargetSetP = new Jalsavik.Controls.IyPanel();
			this.helpButton2 = new HelpButton();
			this.helpButton1 = new HelpButton();
			this.helpButton8 = new HelpButton();
			((System.ComponentModel.ISupportInitialize)(this.uxTargetFilename)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSourceFilepath)).BeginInit();
			this.uxTargetSetP.Panel.SuspendLayout();
			this.uxTargetSetP.SuspendLayout();
			this.SuspendLayout();
			//
			// uxDestL
			//
			this.uxDestL.AutoSize = true;
			this.uxDestL.Location = new System.Drawing.Point(9, 73);
			this.uxDestL.Name = "uxDestL";
			this.uxDestL.Size = new System.Drawing.Size(94, 13);
			this.uxDestL.TabIndex = 4;
			this.uxDestL.Text = "Destination name:";
			//
			// uxTargetFilename
			//
			this.uxTargetFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.uxTargetFilename.Location = new System.Drawing.Point(109, 70);
			this.uxTargetFilename.Margin = new System.Windows.Forms.Padding(0);
			this.uxTargetFilename.Name = "uxTargetFilename";
			this.uxTargetFilename.Size = new System.Drawing.Size(253, 21);
			this.uxTargetFilename.TabIndex = 5;
			//
			// uxTargetAction
			//
			this.uxTargetAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.uxTargetAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uxTargetAction.FormattingEnabled = true;
			this.uxTargetAction.Items.AddRange(new object[] {
			"Remove file during installation and uninstallation",
			"Remove file during installation only",
			"Remove file during uninstallation only",
			"Copy file on installation",
			"Move file on installation"});
			this.uxTargetAction.Location = new System.Drawing.Point(109, 10);
			this.uxTargetAction.Name = "uxTargetAction";
			this.uxTargetAction.Size = new System.Drawing.Size(253, 21);
			this.uxTargetAction.TabIndex = 1;
			//
			// uxActionL
			//
			this.uxActionL.AutoSize = true;
			this.uxActionL.Location = new System.Drawing.Point(9, 13);
			this.uxActionL.Name = "uxActionL";
			this.uxActionL.Size = new System.Drawing.Size(41, 13);
			this.uxActionL.TabIndex = 0;
			this.uxActionL.Text = "Action:";
			//
			// uxSourceFilepath
			//
			this.uxSourceFilepath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.uxSourceFilepath.Location = new System.Drawing.Point(109, 40);
			this.uxSourceFilepath.Margin = new System.Windows.Forms.Padding(0);
			this.uxSourceFilepath.Name = "uxSourceFilepath";
			this.uxSourceFilepath.Size = new System.Drawing.Size(253, 21);
			this.uxSourceFilepath.TabIndex = 3;
			//
			// uxSourceL
			//
			this.uxSourceL.AutoSize = true;
			this.uxSourceL.Location = new System.Drawing.Point(9, 43);
			this.uxSourceL.Name = "uxSourceL";
			this.uxSourceL.Size = new System.Drawing.Size(87, 13);
			this.uxSourceL.TabIndex = 2;
			this.uxSourceL.Text = "Source filename:";
			//
			// uxTargetSetP
			//
			this.uxTargetSetP.AutoSize = true;
			this.uxTargetSetP.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxTargetSetP.Location = new System.Drawing.Point(0, 0);
			this.uxTargetSetP.Name = "uxTargetSetP";
			//
			// uxTargetSetP.Panel
			//
			this.uxTargetSetP.Panel.Controls.Add(this.helpButton2);
			this.uxTargetSetP.Panel.Controls.Add(this.helpButton1);
			this.uxTargetSetP.Panel.Controls.Add(this.helpButton8);
			this.uxTargetSetP.Panel.Controls.Add(this.uxTargetAction);
			this.uxTargetSetP.Panel.Controls.Add(this.uxDestL);
			this.uxTargetSetP.Panel.Controls.Add(this.uxSourceFilepath);
			this.uxTargetSetP.Panel.Controls.Add(this.uxTargetFilename);
			this.uxTargetSetP.Panel.Controls.Add(this.uxSourceL);
			this.uxTargetSetP.Panel.Controls.Add(this.uxActionL);
			this.uxTargetSetP.Panel.Size = new System.Drawing.Size(398, 97);
			this.uxTargetSetP.Size = new System.Drawing.Size(400, 120);
			this.uxTargetSetP.TabIndex = 0;
			this.uxTargetSetP.Text = "File Settings";
			//
			// helpButton2
			//
			this.helpButton2.AssociatedControl = this.uxTargetFilename;
			this.helpButton2.Location = new System.Drawing.Point(370, 69);
			this.helpButton2.Name = "helpButton2";
			this.helpButton2.Size = new System.Drawing.Size(22, 22);
			this.helpButton2.TabIndex = 12;
			//
			// helpButton1
			//
			this.helpButton1.AssociatedControl = this.uxSourceFilepath;
			this.helpButton1.Location = new System.Drawing.Point(370, 39);
			this.helpButton1.Name = "helpButton1";
			this.helpButton1.Size = new System.Drawing.Size(22, 22);
			this.helpButton1.TabIndex = 12;
			//
			// helpButton8
			//
			this.helpButton8.AssociatedControl = this.uxTargetAction;
			this.helpButton8.Location = new System.Drawing.Point(370, 9);
			this.helpButton8.Name = "helpButton8";
			this.helpButton8.Size = new System.Drawing.Size(22, 22);
			this.helpButton8.TabIndex = 12;
			//
			// FileTargetChangeSubSection
			//
			this.Controls.Add(this.uxTargetSetP);
			this.Name = "FileTargetChangeSubSection";
			this.Size = new System.Drawing.Size(400, 252);
			((System.ComponentModel.ISupportInitialize)(this.uxTargetFilename)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSourceFilepath)).EndInit();
			this.uxTargetSetP.Panel.ResumeLayout(false);
			this.uxTargetSetP.Panel.PerformLayout();
			this.uxTargetSetP.ResumeLayout(false);
			this.uxTargetSetP.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
