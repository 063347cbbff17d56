using Jalsavik.Controls;
namespace Jalsavik.Shape.Ide
{
    partial class ShowSequenceSubsection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uxActionL = new System.Windows.Forms.Label();
            this.uxDialogList = new DataGridMove();
            this.uxGridDialogCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.uxSeqName = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.helpButton3 = new Jalsavik.Shape.Ide.HelpButton();
            this.helpButton4 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxSequenceActionP.Panel.SuspendLayout();
            this.uxSequenceActionP.SuspendLayout();
            this.uxScheduling.Panel.SuspendLayout();
            this.uxScheduling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDialogList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSeqName)).BeginInit();
            this.SuspendLayout();
            // 
            // uxSequenceActionP
            // 
            this.uxSequenceActionP.AutoSize = false;
            this.uxSequenceActionP.ExpandedMinimumSize = new System.Drawing.Size(0, 210);
            // 
            // uxSequenceActionP.Panel
            // 
            this.uxSequenceActionP.Panel.Controls.Add(this.helpButton4);
            this.uxSequenceActionP.Panel.Controls.Add(this.helpButton3);
            this.uxSequenceActionP.Panel.Controls.Add(this.label4);
            this.uxSequenceActionP.Panel.Controls.Add(this.uxSeqName);
            this.uxSequenceActionP.Panel.Controls.Add(this.label3);
            this.uxSequenceActionP.Panel.Controls.Add(this.uxDialogList);
            this.uxSequenceActionP.Panel.Controls.Add(this.uxActionL);
            this.uxSequenceActionP.Panel.Size = new System.Drawing.Size(398, 179);
            this.uxSequenceActionP.Size = new System.Drawing.Size(400, 219);
            // 
            // uxScheduling
            // 
            this.uxScheduling.Location = new System.Drawing.Point(0, 226);
            this.uxScheduling.Panel.Size = new System.Drawing.Size(398, 120);
            this.uxScheduling.Size = new System.Drawing.Size(400, 143);
            this.uxScheduling.TabIndex = 2;
            // 
            // uxSizeAction
            // 
            this.uxSizeAction.Location = new System.Drawing.Point(0, 219);
            // 
            // uxActionL
            // 
            this.uxActionL.AutoSize = true;
            this.uxActionL.Location = new System.Drawing.Point(10, 39);
            this.uxActionL.Name = "uxActionL";
            this.uxActionL.Size = new System.Drawing.Size(86, 13);
            this.uxActionL.TabIndex = 2;
            this.uxActionL.Text = "Dialogs to show:";
            // 
            // uxDialogList
            // 
            this.uxDialogList.AllowUserToResizeRows = false;
            this.uxDialogList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
            this.uxDialogList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.uxDialogList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.uxDialogList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.uxDialogList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uxDialogList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.uxDialogList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.uxDialogList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 1, 1, 1);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDialogList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.uxDialogList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDialogList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uxGridDialogCol});
            this.uxDialogList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.uxDialogList.Location = new System.Drawing.Point(110, 39);
            this.uxDialogList.MinimumSize = new System.Drawing.Size(0, 100);
            this.uxDialogList.MultiSelect = false;
            this.uxDialogList.Name = "uxDialogList";
            this.uxDialogList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.uxDialogList.RowHeadersVisible = false;
            this.uxDialogList.RowTemplate.DefaultCellStyle.NullValue = "Add dialog...";
            this.uxDialogList.Size = new System.Drawing.Size(257, 137);
            this.uxDialogList.TabIndex = 3;
            this.uxDialogList.UserMovedRow += uxDialogList_UserMovedRow;
            this.uxDialogList.UserDeletedRow += uxDialogList_UserDeletedRow;
            this.uxDialogList.RowValidated += uxDialogList_RowValidated;
            // Mono raises no RowValidated: there a row is taken when it is left and when the edit of one of its cells ends
            if (System.Type.GetType("Mono.Runtime") != null)
            {
                this.uxDialogList.RowLeave += uxDialogList_RowValidated;
                this.uxDialogList.CellEndEdit += uxDialogList_RowValidated;
            }
            // 
            // uxGridDialogCol
            // 
            this.uxGridDialogCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.uxGridDialogCol.HeaderText = "Dialogs";
            this.uxGridDialogCol.Name = "uxGridDialogCol";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
            this.label3.Location = new System.Drawing.Point(107, 360);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(285, 28);
            this.label3.TabIndex = 4;
            this.label3.Text = "Note: this list reflects the dialog sequence when using back/next buttons on thos" +
                "e dialogs.";
            // 
            // uxSeqName
            // 
            this.uxSeqName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
            this.uxSeqName.Location = new System.Drawing.Point(110, 7);
            this.uxSeqName.Margin = new System.Windows.Forms.Padding(0);
            this.uxSeqName.Name = "uxSeqName";
            this.uxSeqName.Size = new System.Drawing.Size(257, 21);
            this.uxSeqName.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Sequence name:";
            // 
            // helpButton3
            // 
            this.helpButton3.AssociatedControl = this.uxSeqName;
            this.helpButton3.Location = new System.Drawing.Point(370, 5);
            this.helpButton3.Name = "helpButton3";
            this.helpButton3.Size = new System.Drawing.Size(22, 22);
            this.helpButton3.TabIndex = 12;
            // 
            // helpButton4
            // 
            this.helpButton4.AssociatedControl = this.uxDialogList;
            this.helpButton4.Location = new System.Drawing.Point(370, 39);
            this.helpButton4.Name = "helpButton4";
            this.helpButton4.Size = new System.Drawing.Size(22, 22);
            this.helpButton4.TabIndex = 12;
            // 
            // ShowSequenceSubsection
            // 
            this.Name = "ShowSequenceSubsection";
            this.Size = new System.Drawing.Size(400, 507);
            this.uxSequenceActionP.Panel.ResumeLayout(false);
            this.uxSequenceActionP.Panel.PerformLayout();
            this.uxSequenceActionP.ResumeLayout(false);
            this.uxScheduling.Panel.ResumeLayout(false);
            this.uxScheduling.Panel.PerformLayout();
            this.uxScheduling.ResumeLayout(false);
            this.uxScheduling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDialogList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSeqName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label uxActionL;
        private DataGridMove uxDialogList;
        private System.Windows.Forms.Label label3;
        private ShapeTextBox uxSeqName;
        private System.Windows.Forms.Label label4;
        private HelpButton helpButton4;
        private HelpButton helpButton3;
        private System.Windows.Forms.DataGridViewComboBoxColumn uxGridDialogCol;

    }
}
