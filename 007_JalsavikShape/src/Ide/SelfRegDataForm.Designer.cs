using System.ComponentModel;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
	partial class SelfRegDataForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.uxRegList = new ListViewEx();
			this.uxColKey = new System.Windows.Forms.ColumnHeader();
			this.uxColRoot = new System.Windows.Forms.ColumnHeader();
			this.uxColValue = new System.Windows.Forms.ColumnHeader();
			this.uxColType = new System.Windows.Forms.ColumnHeader();
			this.uxCancel = new GlassButton();
			this.uxOK = new GlassButton();
			this.SuspendLayout();
			// 
			// uxRegList
			// 
			this.uxRegList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.uxRegList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.uxColKey,
            this.uxColRoot,
            this.uxColValue,
            this.uxColType});
			this.uxRegList.FullRowSelect = true;
			this.uxRegList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.uxRegList.HideSelection = false;
			this.uxRegList.Location = new System.Drawing.Point(13, 13);
			this.uxRegList.MultiSelect = false;
			this.uxRegList.Name = "uxRegList";
			this.uxRegList.Size = new System.Drawing.Size(523, 268);
			this.uxRegList.TabIndex = 0;
			this.uxRegList.UseCompatibleStateImageBehavior = false;
			this.uxRegList.View = System.Windows.Forms.View.Details;
			// 
			// uxColKey
			// 
			this.uxColKey.DisplayIndex = 1;
			this.uxColKey.Text = "Key";
			this.uxColKey.Width = 250;
			// 
			// uxColRoot
			// 
			this.uxColRoot.DisplayIndex = 0;
			this.uxColRoot.Text = "Root";
			this.uxColRoot.Width = 45;
			// 
			// uxColValue
			// 
			this.uxColValue.Text = "Value";
			this.uxColValue.Width = 120;
			// 
			// uxColType
			// 
			this.uxColType.Text = "Type";
			// 
			// uxCancel
			// 
			this.uxCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.uxCancel.Location = new System.Drawing.Point(461, 293);
			this.uxCancel.Name = "uxCancel";
			this.uxCancel.Size = new System.Drawing.Size(75, 23);
			this.uxCancel.TabIndex = 1;
			this.uxCancel.Text = "Cancel";
			this.uxCancel.Click += new System.EventHandler(this.uxCancel_Click);
			// 
			// uxOK
			// 
			this.uxOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.uxOK.Location = new System.Drawing.Point(331, 293);
			this.uxOK.Name = "uxOK";
			this.uxOK.Size = new System.Drawing.Size(124, 23);
			this.uxOK.TabIndex = 1;
			this.uxOK.Text = "Add registry values";
			this.uxOK.Click += new System.EventHandler(this.uxOK_Click);
			// 
			// SelfRegDataForm
			// 
			this.ClientSize = new System.Drawing.Size(548, 328);
			this.Controls.Add(this.uxOK);
			this.Controls.Add(this.uxCancel);
			this.Controls.Add(this.uxRegList);
			this.Name = "SelfRegDataForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Self-registration data";
			this.ResumeLayout(false);
		}


		#endregion

		private ListViewEx uxRegList;
		private GlassButton uxCancel;
		private GlassButton uxOK;
		private System.Windows.Forms.ColumnHeader uxColKey;
		private System.Windows.Forms.ColumnHeader uxColRoot;
		private System.Windows.Forms.ColumnHeader uxColValue;
		private System.Windows.Forms.ColumnHeader uxColType;
	}
}
