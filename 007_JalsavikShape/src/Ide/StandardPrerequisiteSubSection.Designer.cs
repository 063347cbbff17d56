using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
   partial class StandardPrerequisiteSubSection
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
            components.Dispose();
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardPrerequisiteSubSection));
         this.uxConditions = new System.Windows.Forms.CheckedListBox();
         this.label3 = new System.Windows.Forms.Label();
         this.uxEditConditionsP = new Jalsavik.Controls.IyPanel();
         this.helpButton5 = new HelpButton();
         this.uxExclusiveCond = new System.Windows.Forms.CheckBox();
         this.uxValues = new Jalsavik.Controls.DataGridMove();
         this.uxGridText = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.uxGridCondition = new Jalsavik.Shape.Ide.ShapeTextBoxDGColumn();
         this.uxGridDefault = new System.Windows.Forms.DataGridViewCheckBoxColumn();
         this.uxGridRemove = new System.Windows.Forms.DataGridViewImageColumn();
         this.uxSplitSettingsConditions = new Jalsavik.Controls.ControlSizeGrip();
         this.label5 = new System.Windows.Forms.Label();
         this.uxVersion = new Jalsavik.Shape.Ide.ShapeTextBox();
         this.uxConditionsSingle = new Jalsavik.Controls.ListViewComboBox();
         this.helpButton4 = new HelpButton();
         this.uxSettings.Panel.SuspendLayout();
         this.uxSettings.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.uxErrorMsg)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uxDesc)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uxName)).BeginInit();
         this.uxEditConditionsP.Panel.SuspendLayout();
         this.uxEditConditionsP.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.uxValues)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uxVersion)).BeginInit();
         this.SuspendLayout();
         // 
         // uxSettings
         // 
         this.uxSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         // 
         // uxSettings.Panel
         // 
         this.uxSettings.Panel.Controls.Add(this.helpButton4);
         this.uxSettings.Panel.Controls.Add(this.uxConditionsSingle);
         this.uxSettings.Panel.Controls.Add(this.uxVersion);
         this.uxSettings.Panel.Controls.Add(this.label5);
         this.uxSettings.Panel.Controls.Add(this.label3);
         this.uxSettings.Panel.Controls.Add(this.uxConditions);
         this.uxSettings.Panel.Location = new System.Drawing.Point(1, 37);
         this.uxSettings.Panel.Size = new System.Drawing.Size(398, 247);
         this.uxSettings.Size = new System.Drawing.Size(400, 287);
         // 
         // uxErrorMsg
         // 
         this.uxErrorMsg.Location = new System.Drawing.Point(117, 84);
         this.uxErrorMsg.Size = new System.Drawing.Size(249, 48);
         this.uxErrorMsg.TabIndex = 7;
         // 
         // uxErrorMsgL
         // 
         this.uxErrorMsgL.Location = new System.Drawing.Point(10, 84);
         this.uxErrorMsgL.TabIndex = 6;
         // 
         // uxDesc
         // 
         this.uxDesc.Size = new System.Drawing.Size(249, 39);
         // 
         // uxName
         // 
         this.uxName.Size = new System.Drawing.Size(249, 21);
         // 
         // uxConditions
         // 
         this.uxConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.uxConditions.CheckOnClick = true;
         this.uxConditions.FormattingEnabled = true;
         this.uxConditions.Location = new System.Drawing.Point(117, 141);
         this.uxConditions.MinimumSize = new System.Drawing.Size(0, 100);
         this.uxConditions.Name = "uxConditions";
         this.uxConditions.Size = new System.Drawing.Size(249, 100);
         this.uxConditions.TabIndex = 10;
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(10, 144);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(93, 13);
         this.label3.TabIndex = 8;
         this.label3.Text = "Select Conditions:";
         // 
         // uxEditConditionsP
         // 
         this.uxEditConditionsP.Dock = System.Windows.Forms.DockStyle.Fill;
         this.uxEditConditionsP.InitiallyExpanded = false;
         this.uxEditConditionsP.Location = new System.Drawing.Point(0, 294);
         this.uxEditConditionsP.Name = "uxEditConditionsP";
         // 
         // uxEditConditionsP.Panel
         // 
         this.uxEditConditionsP.Panel.Controls.Add(this.helpButton5);
         this.uxEditConditionsP.Panel.Controls.Add(this.uxExclusiveCond);
         this.uxEditConditionsP.Panel.Controls.Add(this.uxValues);
         this.uxEditConditionsP.Panel.Location = new System.Drawing.Point(1, 20);
         this.uxEditConditionsP.Panel.Size = new System.Drawing.Size(398, 361);
         this.uxEditConditionsP.Size = new System.Drawing.Size(400, 384);
         this.uxEditConditionsP.TabIndex = 2;
         this.uxEditConditionsP.Text = "Edit conditions";
         this.uxEditConditionsP.UserCanFoldaway = true;
         // 
         // helpButton5
         // 
         this.helpButton5.AssociatedControl = this.uxEditConditionsP;
         this.helpButton5.Location = new System.Drawing.Point(371, 32);
         this.helpButton5.Name = "helpButton5";
         this.helpButton5.Size = new System.Drawing.Size(22, 22);
         this.helpButton5.TabIndex = 2;
         // 
         // uxExclusiveCond
         // 
         this.uxExclusiveCond.AutoSize = true;
         this.uxExclusiveCond.Location = new System.Drawing.Point(8, 9);
         this.uxExclusiveCond.Name = "uxExclusiveCond";
         this.uxExclusiveCond.Size = new System.Drawing.Size(193, 17);
         this.uxExclusiveCond.TabIndex = 0;
         this.uxExclusiveCond.Text = "Only one condition can be selected";
         this.uxExclusiveCond.UseVisualStyleBackColor = true;
         // 
         // uxValues
         // 
         this.uxValues.AllowUserToResizeRows = false;
         this.uxValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.uxValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
         this.uxValues.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
         this.uxValues.BackgroundColor = System.Drawing.SystemColors.Window;
         this.uxValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.uxValues.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
         this.uxValues.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
         this.uxValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.uxValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uxGridText,
            this.uxGridCondition,
            this.uxGridDefault});
         this.uxValues.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
         this.uxValues.Location = new System.Drawing.Point(8, 32);
         this.uxValues.MultiSelect = false;
         this.uxValues.Name = "uxValues";
         this.uxValues.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
         this.uxValues.RowHeadersVisible = false;
         this.uxValues.Size = new System.Drawing.Size(347, 320);
         this.uxValues.TabIndex = 1;
         this.uxValues.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.uxValues_UserDeletingRow);
         this.uxValues.UserMovedRow += new Jalsavik.Controls.DataGridMove.UserMovedRowEventHandler(this.uxValues_UserMovedRow);
         this.uxValues.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxConditionGrid_RowValidated);
         // Mono raises no RowValidated: there a row is taken when it is left and when the edit of one of its cells ends
         if (System.Type.GetType("Mono.Runtime") != null)
         {
             this.uxValues.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxConditionGrid_RowValidated);
             this.uxValues.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxConditionGrid_RowValidated);
         }
         // 
         // uxGridText
         // 
         this.uxGridText.FillWeight = 50F;
         this.uxGridText.HeaderText = "Text";
         this.uxGridText.Name = "uxGridText";
         // 
         // uxGridCondition
         // 
         this.uxGridCondition.HeaderText = "Condition";
         this.uxGridCondition.Name = "uxGridCondition";
         this.uxGridCondition.Resizable = System.Windows.Forms.DataGridViewTriState.True;
         // 
         // uxGridDefault
         // 
         this.uxGridDefault.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
         this.uxGridDefault.HeaderText = "Default";
         this.uxGridDefault.MinimumWidth = 65;
         this.uxGridDefault.Name = "uxGridDefault";
         this.uxGridDefault.Width = 65;
         // 
         // uxGridRemove
         // 
         this.uxGridRemove.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
         this.uxGridRemove.HeaderText = "";
         this.uxGridRemove.Image = ((System.Drawing.Image)(resources.GetObject("uxGridRemove.Image")));
         this.uxGridRemove.MinimumWidth = 15;
         this.uxGridRemove.Name = "uxGridRemove";
         this.uxGridRemove.ReadOnly = true;
         this.uxGridRemove.Resizable = System.Windows.Forms.DataGridViewTriState.False;
         this.uxGridRemove.Visible = false;
         this.uxGridRemove.Width = 15;
         // 
         // uxSplitSettingsConditions
         // 
         this.uxSplitSettingsConditions.ControlToSize = this.uxSettings;
         this.uxSplitSettingsConditions.Dock = System.Windows.Forms.DockStyle.Top;
         this.uxSplitSettingsConditions.Location = new System.Drawing.Point(0, 287);
         this.uxSplitSettingsConditions.Name = "uxSplitSettingsConditions";
         this.uxSplitSettingsConditions.OtherControl = this.uxEditConditionsP;
         this.uxSplitSettingsConditions.Size = new System.Drawing.Size(400, 7);
         this.uxSplitSettingsConditions.TabIndex = 1;
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(10, 84);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(42, 13);
         this.label5.TabIndex = 4;
         this.label5.Text = "Version";
         this.label5.Visible = false;
         // 
         // uxVersion
         // 
         this.uxVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.uxVersion.Location = new System.Drawing.Point(117, 82);
         this.uxVersion.Margin = new System.Windows.Forms.Padding(0);
         this.uxVersion.Name = "uxVersion";
         this.uxVersion.Size = new System.Drawing.Size(249, 21);
         this.uxVersion.TabIndex = 5;
         this.uxVersion.Visible = false;
         // 
         // uxConditionsSingle
         // 
         this.uxConditionsSingle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.uxConditionsSingle.DropDownHeight = 1;
         this.uxConditionsSingle.FormattingEnabled = true;
         this.uxConditionsSingle.IntegralHeight = false;
         this.uxConditionsSingle.Location = new System.Drawing.Point(117, 141);
         this.uxConditionsSingle.Name = "uxConditionsSingle";
         this.uxConditionsSingle.Size = new System.Drawing.Size(249, 22);
         this.uxConditionsSingle.TabIndex = 9;
         this.uxConditionsSingle.SelectionChangeCommitted += new System.EventHandler(this.uxConditionsSingle_SelectionChangeCommitted);
         // 
         // helpButton4
         // 
         this.helpButton4.AssociatedControl = this.uxConditions;
         this.helpButton4.Location = new System.Drawing.Point(371, 141);
         this.helpButton4.Name = "helpButton4";
         this.helpButton4.Size = new System.Drawing.Size(22, 22);
         this.helpButton4.TabIndex = 11;
         // 
         // StandardPrerequisiteSubSection
         // 
         this.Controls.Add(this.uxEditConditionsP);
         this.Controls.Add(this.uxSplitSettingsConditions);
         this.MinimumSize = new System.Drawing.Size(300, 425);
         this.Name = "StandardPrerequisiteSubSection";
         this.Size = new System.Drawing.Size(400, 678);
         this.Controls.SetChildIndex(this.uxSettings, 0);
         this.Controls.SetChildIndex(this.uxSplitSettingsConditions, 0);
         this.Controls.SetChildIndex(this.uxEditConditionsP, 0);
         this.uxSettings.Panel.ResumeLayout(false);
         this.uxSettings.Panel.PerformLayout();
         this.uxSettings.ResumeLayout(false);
         this.uxSettings.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.uxErrorMsg)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uxDesc)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uxName)).EndInit();
         this.uxEditConditionsP.Panel.ResumeLayout(false);
         this.uxEditConditionsP.Panel.PerformLayout();
         this.uxEditConditionsP.ResumeLayout(false);
         this.uxEditConditionsP.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.uxValues)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uxVersion)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private CheckedListBox uxConditions;
      private Label label3;
      private IyPanel uxEditConditionsP;
      private DataGridViewImageColumn uxGridRemove;
      private ControlSizeGrip uxSplitSettingsConditions;
      private ShapeTextBox uxVersion;
      private Label label5;
      private DataGridMove uxValues;
      private ListViewComboBox uxConditionsSingle;
      private CheckBox uxExclusiveCond;
      private DataGridViewTextBoxColumn uxGridText;
      private ShapeTextBoxDGColumn uxGridCondition;
      private DataGridViewCheckBoxColumn uxGridDefault;
      private HelpButton helpButton4;
      private HelpButton helpButton5;
   }
}
