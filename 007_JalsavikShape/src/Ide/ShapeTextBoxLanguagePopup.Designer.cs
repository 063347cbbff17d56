namespace Jalsavik.Shape.Ide
{
	partial class ShapeTextBoxLanguagePopup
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
			this.uxStatus = new System.Windows.Forms.Label();
			this.uxStatusImage = new System.Windows.Forms.PictureBox();
			this.uxValuesLabel = new System.Windows.Forms.Label();
			this.formBottomSizeGrip1 = new Jalsavik.Controls.FormBottomSizeGrip();
			this.uxValues2 = new Jalsavik.Controls.DataGridMove();
			this.uxLanguageFlag = new System.Windows.Forms.DataGridViewImageColumn();
			this.uxLanguage = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.uxStatusImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxValues2)).BeginInit();
			this.SuspendLayout();
			// 
			// uxStatus
			// 
			this.uxStatus.AutoSize = true;
			this.uxStatus.Location = new System.Drawing.Point(34, 15);
			this.uxStatus.Name = "uxStatus";
			this.uxStatus.Size = new System.Drawing.Size(50, 13);
			this.uxStatus.TabIndex = 0;
			this.uxStatus.Text = "Status...";
			// 
			// uxStatusImage
			// 
			this.uxStatusImage.Enabled = false;
			this.uxStatusImage.Location = new System.Drawing.Point(12, 12);
			this.uxStatusImage.Name = "uxStatusImage";
			this.uxStatusImage.Size = new System.Drawing.Size(16, 16);
			this.uxStatusImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.uxStatusImage.TabIndex = 1;
			this.uxStatusImage.TabStop = false;
			// 
			// uxValuesLabel
			// 
			this.uxValuesLabel.AutoSize = true;
			this.uxValuesLabel.Location = new System.Drawing.Point(9, 46);
			this.uxValuesLabel.Name = "uxValuesLabel";
			this.uxValuesLabel.Size = new System.Drawing.Size(103, 13);
			this.uxValuesLabel.TabIndex = 0;
			this.uxValuesLabel.Text = "All language values:";
			// 
			// formBottomSizeGrip1
			// 
			this.formBottomSizeGrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomSizeGrip1.Location = new System.Drawing.Point(0, 211);
			this.formBottomSizeGrip1.Name = "formBottomSizeGrip1";
			this.formBottomSizeGrip1.Size = new System.Drawing.Size(378, 5);
			this.formBottomSizeGrip1.TabIndex = 3;
			// 
			// uxValues2
			// 
			this.uxValues2.AllowUserToAddRows = false;
			this.uxValues2.AllowUserToResizeRows = false;
			this.uxValues2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uxValues2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.uxValues2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.uxValues2.BackgroundColor = System.Drawing.SystemColors.Info;
			this.uxValues2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.uxValues2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.uxValues2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.uxValues2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.uxValues2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uxLanguageFlag,
            this.uxLanguage,
            this.Value});
			this.uxValues2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.uxValues2.Location = new System.Drawing.Point(12, 62);
			this.uxValues2.MultiSelect = false;
			this.uxValues2.Name = "uxValues2";
			this.uxValues2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.uxValues2.RowHeadersVisible = false;
			this.uxValues2.Size = new System.Drawing.Size(354, 142);
			this.uxValues2.TabIndex = 4;
			this.uxValues2.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.uxValues2_UserDeletingRow);
			// 
			// uxLanguageFlag
			// 
			this.uxLanguageFlag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.uxLanguageFlag.Description = "Flag";
			this.uxLanguageFlag.Frozen = true;
			this.uxLanguageFlag.HeaderText = "";
			this.uxLanguageFlag.MinimumWidth = 32;
			this.uxLanguageFlag.Name = "uxLanguageFlag";
			this.uxLanguageFlag.ReadOnly = true;
			this.uxLanguageFlag.Width = 32;
			// 
			// uxLanguage
			// 
			this.uxLanguage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.uxLanguage.Frozen = true;
			this.uxLanguage.HeaderText = "Language";
			this.uxLanguage.Name = "uxLanguage";
			this.uxLanguage.ReadOnly = true;
			this.uxLanguage.Width = 177;
			// 
			// Value
			// 
			this.Value.HeaderText = "Value";
			this.Value.Name = "Value";
			this.Value.ReadOnly = true;
			// 
			// ShapeTextBoxLanguagePopup
			// 
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(378, 216);
			this.Controls.Add(this.uxValues2);
			this.Controls.Add(this.formBottomSizeGrip1);
			this.Controls.Add(this.uxStatusImage);
			this.Controls.Add(this.uxValuesLabel);
			this.Controls.Add(this.uxStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MinimumSize = new System.Drawing.Size(380, 218);
			this.Name = "ShapeTextBoxLanguagePopup";
			((System.ComponentModel.ISupportInitialize)(this.uxStatusImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxValues2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label uxStatus;
		private System.Windows.Forms.PictureBox uxStatusImage;
		private System.Windows.Forms.Label uxValuesLabel;
		private Jalsavik.Controls.FormBottomSizeGrip formBottomSizeGrip1;
		private Jalsavik.Controls.DataGridMove uxValues2;
		private System.Windows.Forms.DataGridViewImageColumn uxLanguageFlag;
		private System.Windows.Forms.DataGridViewTextBoxColumn uxLanguage;
		private System.Windows.Forms.DataGridViewTextBoxColumn Value;



	}
}
