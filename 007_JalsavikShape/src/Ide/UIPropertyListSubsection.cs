/*
 * Edits a UI control's list entries in a grid: a value, a text and, for list views, an image. Each
 * user edit becomes an undoable command. _Load rebuilds the rows from the entity and tags each row
 * with its UIControlListData. Row validation, row moves and row deletions then issue add, change,
 * reorder or remove commands against that entity. The shared _currentMode flag is set to
 * SavingData while a command runs, so row events raised in the meantime are ignored.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Project;
using Jalsavik.Shape.Ide.UI;
using Jalsavik.Shape.Project;


namespace Jalsavik.Shape.Ide
{
    internal class UIPropertyListSubsection : UIPropertySubsection
    {
        private IContainer components;
        private DataGridMove uxValues;
        private DataGridViewTextBoxColumn uxGridValue;
        private DataGridViewTextBoxColumn uxGridText;
        private DataGridViewResourceSelectorColumn uxGridImage;

        public UIPropertyListSubsection(UIControlEntity controlEntity, Context context) : base(controlEntity, context)
        {
            this.InitializeComponent();
            this.uxGridImage.ProjectData = controlEntity.ProjectData;
            // Overrides the ResourceEntityBase type set in InitializeComponent, so this line must
            // come after that call.
            this.uxGridImage.ResourceType = typeof(ImageResourceEntity);
            this.uxValues.AddMove();
            this.uxValues.AddRemove();
        }
        protected override void _Load()
        {
            base._Load();
            // The image column only applies to list views, though every row is still created with
            // an image value.
            this.uxGridImage.Visible = (this._entity.Type == UIControlTypesEnum.ListView);
            // The selected cell is remembered because clearing and refilling the rows loses the
            // selection. It defaults to the top-left cell.
            Point selectedCell = new Point(0, 0);
            if (this.uxValues.SelectedCells.Count > 0)
            {
                selectedCell.X = this.uxValues.SelectedCells[0].ColumnIndex;
                selectedCell.Y = this.uxValues.SelectedCells[0].RowIndex;
            }
            this.uxValues.SuspendLayout();
            this.uxValues.Rows.Clear();
            foreach (UIControlListData current in this._entity.ControlListData)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                // The tag links the row to its data item. Validation, moves and deletions rely on
                // it to tell saved rows from the new, unsaved one.
                dataGridViewRow.Tag = current;
                dataGridViewRow.CreateCells(this.uxValues, new object[]
				{
					current.Value.Value,
					current.Text.Value,
					current.Image.Value
				});
                this.uxValues.Rows.Add(dataGridViewRow);
            }
            // Reselection is skipped when the old position no longer exists, for example row index
            // 4 after reloading only 3 rows.
            if (this.uxValues.RowCount > selectedCell.Y && this.uxValues.ColumnCount > selectedCell.X)
            {
                this.uxValues.Rows[selectedCell.Y].Cells[selectedCell.X].Selected = true;
                // Mono makes the first cell current (and edits it) when rows are added: the reselected cell is made current instead
                if (System.Type.GetType("Mono.Runtime") != null) this.uxValues.CurrentCell = this.uxValues.Rows[selectedCell.Y].Cells[selectedCell.X];
            }
            this.uxValues.ResumeLayout();
        }
        private void _RemoveRow(UIControlListData rowToDelete)
        {
            // Skips the removal if another save is already in progress.
            if (this._currentMode != EntitySectionBase.Mode.Unspecified)
            {
                return;
            }
            this._currentMode = EntitySectionBase.Mode.SavingData;
            RemoveSubEntityCommand<UIControlEntity, UIControlListData> command = new RemoveSubEntityCommand<UIControlEntity, UIControlListData>(this._entity, rowToDelete, (string)new LocString("Commands.UI.Remove.DataList"), base.SectionContext.NewSubContext("RemoveControlListCommand"));
            base.CommandController.ExecuteCommand(command);
            this._currentMode = EntitySectionBase.Mode.Unspecified;
        }
        private void uxValues_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (this._currentMode != EntitySectionBase.Mode.Unspecified)
            {
                return;
            }
            Log.Debug("User changed row data");
            this._currentMode = EntitySectionBase.Mode.SavingData;
            if (this.uxValues.Rows[e.RowIndex].Tag == null)
            {
                // A new row is only saved once it has a value or a text, or, for a list view, an
                // image. An all-empty new row stays unsaved and untagged.
                if (((this.uxValues.Rows[e.RowIndex].Cells[this.uxGridValue.Name].Value as string) ?? "") != "" || ((this.uxValues.Rows[e.RowIndex].Cells[this.uxGridText.Name].Value as string) ?? "") != "" || (this._entity.Type == UIControlTypesEnum.ListView && this.uxValues.Rows[e.RowIndex].Cells[this.uxGridImage.Name].Value is ImageResourceEntity))
                {
                    Log.Debug("No tag set yet, creating new entity data");
                    UIControlListData uiControlListData = new UIControlListData(SerializationContext.Empty, this.uxValues.Rows[e.RowIndex].Cells[this.uxGridValue.Name].Value as string, this.uxValues.Rows[e.RowIndex].Cells[this.uxGridText.Name].Value as string, this.uxValues.Rows[e.RowIndex].Cells[this.uxGridImage.Name].Value as ImageResourceEntity, this._entity);
                    // Tagging the row before executing the command makes later validations of the
                    // row take the change path instead of adding it again.
                    this.uxValues.Rows[e.RowIndex].Tag = uiControlListData;
                    base.CommandController.ExecuteCommand(new AddSubEntityCommand<UIControlEntity, UIControlListData>(uiControlListData, this._entity, (string)new LocString("Commands.UI.Add.DataList"), base.SectionContext.NewSubContext("AddControlListCommand")));
                }
                else
                {
                    Log.Debug("Not saving new (empty) line");
                }
            }
            else
            {
                UIControlListData controlListData = (UIControlListData)this.uxValues.Rows[e.RowIndex].Tag;
                // Each column of an existing row is handed to ChangeBoxedHelper together with the
                // data item's boxed value. The image is handed over only for list views.
                ChangeBoxedHelper.ChangeBoxed<string>("Commands.UI.Modify.Value", controlListData.Value, this.uxValues.Rows[e.RowIndex].Cells[this.uxGridValue.Name].Value as string, (Context)this.uxValues.Name);
                ChangeBoxedHelper.ChangeBoxed<string>("Commands.UI.Modify.Text", controlListData.Text, this.uxValues.Rows[e.RowIndex].Cells[this.uxGridText.Name].Value as string, (Context)this.uxValues.Name);
                if (this._entity.Type == UIControlTypesEnum.ListView)
                {
                    ChangeBoxedHelper.ChangeBoxed<ImageResourceEntity>("Commands.UI.Modify.Image", controlListData.Image, this.uxValues.Rows[e.RowIndex].Cells[this.uxGridImage.Name].Value as ImageResourceEntity, (Context)this.uxValues.Name);
                }
            }
            this._currentMode = EntitySectionBase.Mode.Unspecified;
        }
        private void uxValues_UserMovedRow(object sender, DataGridMove.UserMovedRowEventArgs e)
        {
            // Sets the mode so that row validation ignores events raised during the reorder.
            this._currentMode = EntitySectionBase.Mode.SavingData;
            List<UIControlListData> list = new List<UIControlListData>();
            // Only tagged rows are collected, in their new grid order, so the unsaved new row is
            // left out. OrderListCommand requires exactly the same items as ControlListData.
            foreach (DataGridViewRow current in this.uxValues.Rows)
            {
                if (current.Tag is UIControlListData)
                {
                    list.Add((UIControlListData)current.Tag);
                }
            }
            base.CommandController.ExecuteCommand(new OrderListCommand<UIControlListData>(this._entity, this._entity.ControlListData, list, (string)new LocString("Commands.UI.Modify.Order"), base.SectionContext));
            this._currentMode = EntitySectionBase.Mode.Unspecified;
        }
        private void uxValues_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // For saved rows, the grid's own deletion is cancelled and the row goes through the
            // undoable remove command instead. Untagged rows are deleted by the grid itself.
            if (e.Row.Tag is UIControlListData)
            {
                this._RemoveRow((UIControlListData)e.Row.Tag);
                e.Cancel = true;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.uxValues = new DataGridMove();
            this.uxGridValue = new DataGridViewTextBoxColumn();
            this.uxGridText = new DataGridViewTextBoxColumn();
            this.uxGridImage = new DataGridViewResourceSelectorColumn();
            ((ISupportInitialize)this.uxValues).BeginInit();
            base.SuspendLayout();
            this.uxValues.AllowUserToResizeRows = false;
            this.uxValues.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.uxValues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.uxValues.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.uxValues.BackgroundColor = SystemColors.Control;
            this.uxValues.BorderStyle = BorderStyle.None;
            this.uxValues.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.uxValues.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.uxValues.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxValues.Columns.AddRange(new DataGridViewColumn[]
			{
				this.uxGridValue,
				this.uxGridText,
				this.uxGridImage
			});
            this.uxValues.EditMode = DataGridViewEditMode.EditOnEnter;
            this.uxValues.Location = new Point(5, 88);
            this.uxValues.MultiSelect = false;
            this.uxValues.Name = "uxValues";
            this.uxValues.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.uxValues.RowHeadersVisible = false;
            this.uxValues.Size = new Size(390, 49);
            this.uxValues.TabIndex = 3;
            this.uxValues.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.uxValues_UserDeletingRow);
            this.uxValues.UserMovedRow += new DataGridMove.UserMovedRowEventHandler(this.uxValues_UserMovedRow);
            this.uxValues.RowValidated += new DataGridViewCellEventHandler(this.uxValues_RowValidated);
            // Mono raises no RowValidated: there a row is taken when it is left and when the edit of one of its cells ends
            if (System.Type.GetType("Mono.Runtime") != null)
            {
                this.uxValues.RowLeave += new DataGridViewCellEventHandler(this.uxValues_RowValidated);
                this.uxValues.CellEndEdit += new DataGridViewCellEventHandler(this.uxValues_RowValidated);
            }
            this.uxGridValue.FillWeight = 50f;
            this.uxGridValue.HeaderText = "Value";
            this.uxGridValue.Name = "uxGridValue";
            this.uxGridText.HeaderText = "Text";
            this.uxGridText.Name = "uxGridText";
            this.uxGridImage.FillWeight = 1f;
            this.uxGridImage.HeaderText = "Image";
            this.uxGridImage.MinimumWidth = 50;
            this.uxGridImage.Name = "uxGridImage";
            this.uxGridImage.ResourceType = typeof(ResourceEntityBase);
            base.Controls.Add(this.uxValues);
            base.Name = "UIPropertyListSubsection";
            base.Size = new Size(400, 140);
            base.Controls.SetChildIndex(this.uxPropertyL, 0);
            base.Controls.SetChildIndex(this.uxProperty, 0);
            base.Controls.SetChildIndex(this.uxValues, 0);
            ((ISupportInitialize)this.uxValues).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
