namespace Jalsavik.Shape.Ide
{
	partial class FolderPropertySubSection
	{
		private System.ComponentModel.IContainer components;
		private ShapeTextBox uxResolved;
		private System.Windows.Forms.Label uxPropertyL;
		private System.Windows.Forms.Label uxResolveL;
		private PropertiesComboBox uxProperty;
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
			this.uxResolveL = new System.Windows.Forms.Label();
			this.uxPropertyL = new System.Windows.Forms.Label();
			this.uxResolved = new ShapeTextBox();
			this.uxProperty = new PropertiesComboBox();
			this.helpButton8 = new HelpButton();
			this.uxFolderSettingsP.Panel.SuspendLayout();
			this.uxFolderSettingsP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxResolved)).BeginInit();
			this.SuspendLayout();
			//
			// uxFolderSettingsP.Panel
			//
			this.uxFolderSettingsP.Panel.Controls.Add(this.helpButton8);
			this.uxFolderSettingsP.Panel.Controls.Add(this.uxProperty);
			this.uxFolderSettingsP.Panel.Controls.Add(this.uxResolved);
			this.uxFolderSettingsP.Panel.Controls.Add(this.uxPropertyL);
			this.uxFolderSettingsP.Panel.Controls.Add(this.uxResolveL);
			this.uxFolderSettingsP.Panel.Size = new System.Drawing.Size(398, 61);
			this.uxFolderSettingsP.Size = new System.Drawing.Size(400, 101);
			//
			// uxResolveL
			//
			this.uxResolveL.AutoSize = true;
			this.uxResolveL.Location = new System.Drawing.Point(10, 40);
			this.uxResolveL.Name = "uxResolveL";
			this.uxResolveL.Size = new System.Drawing.Size(67, 13);
			this.uxResolveL.TabIndex = 2;
			this.uxResolveL.Text = "Resolves to:";
			//
			// uxPropertyL
			//
			this.uxPropertyL.AutoSize = true;
			this.uxPropertyL.Location = new System.Drawing.Point(10, 11);
			this.uxPropertyL.Name = "uxPropertyL";
			this.uxPropertyL.Size = new System.Drawing.Size(53, 13);
			this.uxPropertyL.TabIndex = 0;
			this.uxPropertyL.Text = "Property:";
			//
			// uxResolved
			//
			this.uxResolved.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.uxResolved.BackColor = System.Drawing.SystemColors.Control;
			this.uxResolved.Location = new System.Drawing.Point(110, 37);
			this.uxResolved.Margin = new System.Windows.Forms.Padding(0);
			this.uxResolved.Name = "uxResolved";
			this.uxResolved.ReadOnly = true;
			this.uxResolved.Size = new System.Drawing.Size(254, 21);
			this.uxResolved.TabIndex = 3;
			//
			// uxProperty
			//
			this.uxProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.uxProperty.IntegralHeight = false;
			this.uxProperty.Location = new System.Drawing.Point(110, 8);
			this.uxProperty.Name = "uxProperty";
			this.uxProperty.Size = new System.Drawing.Size(254, 21);
			this.uxProperty.TabIndex = 1;
			//
			// helpButton8
			//
			this.helpButton8.AssociatedControl = this.uxProperty;
			this.helpButton8.Location = new System.Drawing.Point(370, 7);
			this.helpButton8.Name = "helpButton8";
			this.helpButton8.Size = new System.Drawing.Size(22, 22);
			this.helpButton8.TabIndex = 12;
			//
			// FolderPropertySubSection
			//
			this.Name = "FolderPropertySubSection";
			this.Size = new System.Drawing.Size(400, 172);
			this.uxFolderSettingsP.Panel.ResumeLayout(false);
			this.uxFolderSettingsP.Panel.PerformLayout();
			this.uxFolderSettingsP.ResumeLayout(false);
			this.uxFolderSettingsP.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxResolved)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
