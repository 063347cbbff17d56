namespace Jalsavik.Shape.Ide
{
	partial class FolderBaseSubSection
	{
		private System.ComponentModel.IContainer components;
		protected Jalsavik.Controls.IyPanel uxFolderSettingsP;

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
			this.uxFolderSettingsP = new Jalsavik.Controls.IyPanel();
			this.SuspendLayout();
			//
			// uxFolderSettingsP
			//
			this.uxFolderSettingsP.AutoSize = true;
			this.uxFolderSettingsP.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxFolderSettingsP.HeaderImage = global::Jalsavik.Shape.Properties.Resources.@Folder32;
			this.uxFolderSettingsP.Text = "Folder Settings";
			this.uxFolderSettingsP.Location = new System.Drawing.Point(0, 0);
			this.uxFolderSettingsP.Name = "uxFolderSettingsP";
			this.uxFolderSettingsP.Size = new System.Drawing.Size(400, 43);
			this.uxFolderSettingsP.TabIndex = 0;
			//
			// FolderBaseSubSection
			//
			this.Controls.Add(this.uxFolderSettingsP);
			this.Name = "FolderBaseSubSection";
			this.Size = new System.Drawing.Size(400, 163);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
