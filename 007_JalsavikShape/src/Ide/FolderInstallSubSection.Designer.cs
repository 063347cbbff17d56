namespace Jalsavik.Shape.Ide
{
	partial class FolderInstallSubSection
	{
		private System.ComponentModel.IContainer components;
		private ShapeTextBox uxFoldername;
		protected System.Windows.Forms.Label uxFoldernameL;
		private Jalsavik.Shape.Ide.HelpButton helpButton8;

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
			this.uxFoldername = new ShapeTextBox();
			this.uxFoldernameL = new System.Windows.Forms.Label();
			this.helpButton8 = new HelpButton();
			this.uxFolderSettingsP.Panel.SuspendLayout();
			this.uxFolderSettingsP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxFoldername)).BeginInit();
			this.SuspendLayout();
			//
			// uxFolderSettingsP
			//
			this.uxFolderSettingsP.HeaderImage = ShapeResources.@FolderAdd32;
			//
			// uxFolderSettingsP.Panel
			//
			this.uxFolderSettingsP.Panel.Controls.Add(this.helpButton8);
			this.uxFolderSettingsP.Panel.Controls.Add(this.uxFoldername);
			this.uxFolderSettingsP.Panel.Controls.Add(this.uxFoldernameL);
			this.uxFolderSettingsP.Panel.Size = new System.Drawing.Size(398, 36);
			this.uxFolderSettingsP.Size = new System.Drawing.Size(400, 76);
			//
			// uxFoldername
			//
			this.uxFoldername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
			this.helpButton8.Location = new System.Drawing.Point(370, 8);
			this.helpButton8.Name = "helpButton8";
			this.helpButton8.Size = new System.Drawing.Size(22, 22);
			this.helpButton8.TabIndex = 12;
			//
			// FolderInstallSubSection
			//
			this.Name = "FolderInstallSubSection";
			this.Size = new System.Drawing.Size(400, 165);
			this.uxFolderSettingsP.Panel.ResumeLayout(false);
			this.uxFolderSettingsP.Panel.PerformLayout();
			this.uxFolderSettingsP.ResumeLayout(false);
			this.uxFolderSettingsP.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxFoldername)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
