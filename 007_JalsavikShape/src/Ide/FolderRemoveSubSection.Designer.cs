namespace Jalsavik.Shape.Ide
{
	partial class FolderRemoveSubSection
	{
		#region Component Designer generated code
		private System.ComponentModel.IContainer components;

		///<summary>Clean up any resources being used.</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderRemoveSubSection));
			this.uxRemoveOn = new System.Windows.Forms.ComboBox();
			this.uxRemoveL = new System.Windows.Forms.Label();
			this.uxFoldername = new ShapeTextBox();
			this.uxFoldernameL = new System.Windows.Forms.Label();
			this.helpButton8 = new Jalsavik.Shape.Ide.HelpButton();
			this.helpButton1 = new Jalsavik.Shape.Ide.HelpButton();
			this.uxFolderSettingsP.Panel.SuspendLayout();
			this.uxFolderSettingsP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxFoldername)).BeginInit();
			this.SuspendLayout();
			// 
			// uxFolderSettingsP
			// 
			this.uxFolderSettingsP.HeaderImage = ((System.Drawing.Image)(resources.GetObject("uxFolderSettingsP.HeaderImage")));
			// 
			// uxFolderSettingsP.Panel
			// 
			this.uxFolderSettingsP.Panel.Controls.Add(this.helpButton1);
			this.uxFolderSettingsP.Panel.Controls.Add(this.helpButton8);
			this.uxFolderSettingsP.Panel.Controls.Add(this.uxFoldername);
			this.uxFolderSettingsP.Panel.Controls.Add(this.uxFoldernameL);
			this.uxFolderSettingsP.Panel.Controls.Add(this.uxRemoveOn);
			this.uxFolderSettingsP.Panel.Controls.Add(this.uxRemoveL);
			this.uxFolderSettingsP.Panel.Size = new System.Drawing.Size(398, 71);
			this.uxFolderSettingsP.Size = new System.Drawing.Size(400, 103);
			// 
			// uxRemoveOn
			// 
			this.uxRemoveOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uxRemoveOn.FormattingEnabled = true;
			this.uxRemoveOn.Items.AddRange(new object[] {
            "Installation and Uninstallation",
            "Installation only",
            "Uninstallation only"});
			this.uxRemoveOn.Location = new System.Drawing.Point(110, 44);
			this.uxRemoveOn.Name = "uxRemoveOn";
			this.uxRemoveOn.Size = new System.Drawing.Size(176, 21);
			this.uxRemoveOn.TabIndex = 3;
			// 
			// uxRemoveL
			// 
			this.uxRemoveL.AutoSize = true;
			this.uxRemoveL.Location = new System.Drawing.Point(10, 47);
			this.uxRemoveL.Name = "uxRemoveL";
			this.uxRemoveL.Size = new System.Drawing.Size(65, 13);
			this.uxRemoveL.TabIndex = 2;
			this.uxRemoveL.Text = "Remove on:";
			// 
			// uxFoldername
			// 
			this.uxFoldername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uxFoldername.Location = new System.Drawing.Point(110, 9);
			this.uxFoldername.Margin = new System.Windows.Forms.Padding(0);
			this.uxFoldername.Name = "uxFoldername";
			this.uxFoldername.Size = new System.Drawing.Size(257, 21);
			this.uxFoldername.TabIndex = 1;
			// 
			// uxFoldernameL
			// 
			this.uxFoldernameL.AutoSize = true;
			this.uxFoldernameL.Location = new System.Drawing.Point(10, 12);
			this.uxFoldernameL.Name = "uxFoldernameL";
			this.uxFoldernameL.Size = new System.Drawing.Size(67, 13);
			this.uxFoldernameL.TabIndex = 0;
			this.uxFoldernameL.Text = "Foldername:";
			// 
			// helpButton8
			// 
			this.helpButton8.AssociatedControl = this.uxFoldername;
			this.helpButton8.Location = new System.Drawing.Point(370, 9);
			this.helpButton8.Name = "helpButton8";
			this.helpButton8.Size = new System.Drawing.Size(22, 22);
			this.helpButton8.TabIndex = 12;
			// 
			// helpButton1
			// 
			this.helpButton1.AssociatedControl = this.uxRemoveOn;
			this.helpButton1.Location = new System.Drawing.Point(370, 43);
			this.helpButton1.Name = "helpButton1";
			this.helpButton1.Size = new System.Drawing.Size(22, 22);
			this.helpButton1.TabIndex = 12;
			// 
			// FolderRemoveSubSection
			// 
			this.Name = "FolderRemoveSubSection";
			this.Size = new System.Drawing.Size(400, 165);
			this.uxFolderSettingsP.Panel.ResumeLayout(false);
			this.uxFolderSettingsP.Panel.PerformLayout();
			this.uxFolderSettingsP.ResumeLayout(false);
			this.uxFolderSettingsP.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxFoldername)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.ComboBox uxRemoveOn;
		private System.Windows.Forms.Label uxRemoveL;
		protected ShapeTextBox uxFoldername;
		protected System.Windows.Forms.Label uxFoldernameL;
		private HelpButton helpButton1;
		private HelpButton helpButton8;
		#endregion
	}
}
