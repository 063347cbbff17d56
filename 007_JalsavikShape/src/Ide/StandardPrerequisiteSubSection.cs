/*
 * Edits a standard prerequisite: a version text, an exclusive-choice flag, a grid of possible
 * conditions (text, condition, default) and a selector for the chosen conditions. The selector is
 * a checked list when the choice is not exclusive and a single-choice combo when it is. _Load
 * copies entity values into the controls and _Save writes version and flag back. Grid, list and
 * combo edits go straight to the entity through commands from the event handlers. Each handler
 * returns at once unless _currentMode is Unspecified and holds SavingData while it writes, so
 * control changes made during a write do not start a second write.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Misc;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    internal partial class StandardPrerequisiteSubSection : PrerequisiteBaseSubSection
    {
        public StandardPrerequisiteSubSection(StandardPrerequisiteEntity prereq, Context context)
            : base(prereq, context)
        {
            // Must come first: uxValues, which the two calls below act on, is created by
            // InitializeComponent.
            InitializeComponent();

            this.uxValues.AddMove();
            this.uxValues.AddRemove();
        }

        /// <summary>
        /// The handlers are attached here and detached in DeactivateSection, so these controls only
        /// act on the entity while the section is active; the two lists must stay in step or a
        /// handler runs twice or is left attached.
        /// </summary>
        public override void ActivateSection()
        {
            base.ActivateSection();

            this.uxVersion.Validated += this._OnValidated;
            this.uxConditions.Validated += this._OnValidated;
            this.uxConditions.ItemCheck += this.uxConditions_ItemCheck;
            // The exclusive checkbox uses Click rather than Validated, so toggling it takes effect
            // without the focus leaving it.
            this.uxExclusiveCond.Click += this._OnValidated;
        }

        public override void DeactivateSection()
        {
            this.uxVersion.Validated -= this._OnValidated;
            this.uxConditions.Validated -= this._OnValidated;
            this.uxConditions.ItemCheck -= this.uxConditions_ItemCheck;
            this.uxExclusiveCond.Click -= this._OnValidated;

            // Base is called last here and first in ActivateSection, so the base's handling wraps
            // this class's handlers on both sides.
            base.DeactivateSection();
        }

        private StandardPrerequisiteEntity _entity
        {
            get
            {
                // The base holds the edited entity untyped; the cast throws InvalidCastException
                // if it is not a StandardPrerequisiteEntity.
                return (StandardPrerequisiteEntity) this._editingEntity;
            }
        }

        protected override void _Load()
        {
            Log.CI();

            // Set before the grid is filled, so the condition column has the project data when its
            // cells are created.
            this.uxGridCondition.ProjectData = this._entity.ProjectData;

            this._ReloadConditionSelector();

            this.uxVersion.Text = this._entity.PrerequisiteVersion.Value;
            this.uxExclusiveCond.Checked = this._entity.ExclusiveList.Value;

            this._UpdateValueGrid();

            base._Load();
        }

        
        /// <summary>
        /// Rebuilds every grid row from PossibleConditions and restores the selected cell by
        /// position. With nothing selected it selects (0,0).
        /// </summary>
        private void _UpdateValueGrid()
        {
            Log.CI();

            Point currentSelectedCell = new Point(0, 0);
            if (this.uxValues.SelectedCells.Count > 0)
            {
                currentSelectedCell.X = this.uxValues.SelectedCells[0].ColumnIndex;
                currentSelectedCell.Y = this.uxValues.SelectedCells[0].RowIndex;
            }

            this.uxValues.SuspendLayout();

            this.uxValues.Rows.Clear();

            foreach (var cond in this._entity.PossibleConditions)
            {
                DataGridViewRow row = new DataGridViewRow();
                // The Tag links a row to its condition; the RowValidated, delete and move handlers
                // use it to tell stored conditions from a new, untagged row.
                row.Tag = cond;

                row.CreateCells(this.uxValues, new object[] { cond.Description.Value, cond.Condition.Value, cond.DefaultSelected.Value });

                this.uxValues.Rows.Add(row);
            }

            // Restores the old selection only if that position still exists: with the cell at row
            // 3 selected and two rows after the rebuild, nothing is reselected.
            if (this.uxValues.RowCount > currentSelectedCell.Y
                && this.uxValues.ColumnCount > currentSelectedCell.X)
            {
                this.uxValues.Rows[currentSelectedCell.Y].Cells[currentSelectedCell.X].Selected = true;
                // Mono makes the first cell current (and edits it) when rows are added: the reselected cell is made current instead
                if (System.Type.GetType("Mono.Runtime") != null) this.uxValues.CurrentCell = this.uxValues.Rows[currentSelectedCell.Y].Cells[currentSelectedCell.X];
            }

            this.uxValues.ResumeLayout();
        }

        protected override void _Save()
        {
            Log.CI();

            base._Save();

            // The control's name becomes the command context for each change.
            ChangeBoxedHelper.ChangeBoxed("Commands.Prerequisite.Modify.Version", this._entity.PrerequisiteVersion, this.uxVersion.Text, (Context) this.uxVersion.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Prerequisite.Modify.Exclusive", this._entity.ExclusiveList, this.uxExclusiveCond.Checked, (Context) this.uxExclusiveCond.Name);
        }

        private void uxConditions_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Also blocks the ItemCheck that SetItemChecked raises when _ReloadConditionSelector
            // runs inside a write.
            if (this._currentMode != Mode.Unspecified)
                return;

            Log.CI();

            this._currentMode = Mode.SavingData;

            // ItemCheck fires before the box changes state, so the new state is passed on
            // explicitly; GetItemChecked still returns the old state for this item.
            this._UpdateSelectedConditions(((ConditionListBoxItem) this.uxConditions.Items[e.Index]).ConditionBehind, e.NewValue);
            
            this._currentMode = Mode.Unspecified;
        }

        /// <summary>
        /// Builds the selected list from the checked list: items whose condition equals
        /// conditionToUpdate are included only when newCheckState is Checked, all others by their
        /// current check. With A and C checked, checking B gives [A, B, C]; unchecking A gives [C].
        /// Items sharing one condition string all follow newCheckState.
        /// </summary>
        private void _UpdateSelectedConditions(string conditionToUpdate, CheckState newCheckState)
        {
            List<string> newConditions = new List<string>();
            for (int i = 0; i < this.uxConditions.Items.Count; ++i)
            {
                if (((ConditionListBoxItem) this.uxConditions.Items[i]).ConditionBehind == conditionToUpdate)
                {
                    // We're in the item which has changed it's state:
                    if (newCheckState == CheckState.Checked)
                    {
                        newConditions.Add(((ConditionListBoxItem) this.uxConditions.Items[i]).ConditionBehind);
                    }
                }
                else if (this.uxConditions.GetItemChecked(i))
                {
                    // All the other items which are checked:
                    newConditions.Add(((ConditionListBoxItem) this.uxConditions.Items[i]).ConditionBehind);
                }
            }

            // Only update when not the same:
            if (!ListHelper.ListsContainSameContent(this._entity.SelectedConditions.Value, newConditions))
                ChangeBoxedHelper.ChangeBoxed("Commands.Prerequisite.Modify.Condition", this._entity.SelectedConditions, newConditions, (Context) this.uxConditions.Name);
        }

        /// <summary>
        /// Shows exactly one of the two selectors, chosen by ExclusiveList, and refills it from
        /// PossibleConditions and SelectedConditions.
        /// </summary>
        private void _ReloadConditionSelector()
        {
            Log.CI();

            this.uxConditions.Visible = !this._entity.ExclusiveList.Value;
            this.uxConditionsSingle.Visible = this._entity.ExclusiveList.Value;
            
            if (this._entity.ExclusiveList.Value)
            {
                this.uxConditionsSingle.Items.Clear();
                foreach (var cond in this._entity.PossibleConditions)
                {
                    ListViewItem item = new ListViewItem(cond.Description.Value);
                    // The combo keeps the condition string in the Tag, which SelectItemByTag and
                    // the selection handler read back.
                    item.Tag = cond.Condition.Value;
                    this.uxConditionsSingle.Items.Add(item);
                }

                // Called with null first, so when SelectedConditions is empty this is the last
                // selection made.
                this.uxConditionsSingle.SelectItemByTag(null);

                foreach (string cond in this._entity.SelectedConditions.Value)
                {
                    this.uxConditionsSingle.SelectItemByTag(cond);
                    break;      // break is ok, we only have one ItemValue here
                }
            }
            else
            {
                this.uxConditions.Items.Clear();
                foreach (var cond in this._entity.PossibleConditions)
                {
                   this.uxConditions.Items.Add(new ConditionListBoxItem(cond.Description.Value, cond.Condition.Value));
                }

                for (int i = 0; i < this.uxConditions.Items.Count; ++i)
                {
                    // An item is checked when its condition string is in SelectedConditions; a
                    // condition string found twice in the list checks both items.
                    this.uxConditions.SetItemChecked(i, this._entity.SelectedConditions.Value.Contains(((ConditionListBoxItem) this.uxConditions.Items[i]).ConditionBehind));
                }
            }
        }

        #region Events

        /// <summary>
        /// Removes the condition through a RemoveSubEntityCommand whose message carries the
        /// condition's description; the grid itself is not edited here.
        /// </summary>
        private void _RemoveRow(PrerequisiteCondition row)
        {
            if (this._currentMode != Mode.Unspecified)
                return;

            Log.CI();
            this._currentMode = Mode.SavingData;

            RemoveSubEntityCommand<StandardPrerequisiteEntity, PrerequisiteCondition> remove
               = new RemoveSubEntityCommand<StandardPrerequisiteEntity, PrerequisiteCondition>(this._entity, row,
                                                                                                  new LocString("Commands.Prerequisite.Remove.PossibleCondition",
                                                                                                               row.Description.Value),
                                                                                                  SectionContext.NewSubContext("RemoveRowCommand"));
            CommandController.ExecuteCommand(remove);

            this._currentMode = Mode.Unspecified;
        }

        /// <summary>
        /// Writes one grid row to the entity. An untagged row is a new line: it becomes a
        /// PrerequisiteCondition only if its condition or text is non-empty or its default cell has
        /// a value. A tagged row updates the three fields of its condition.
        /// </summary>
        private void uxConditionGrid_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (this._currentMode != Mode.Unspecified)
                return;

            Log.CI();
            this._currentMode = Mode.SavingData;

            if (this.uxValues.Rows[e.RowIndex].Tag == null)
            {
                // No tag set:
                if ((this.uxValues.Rows[e.RowIndex].Cells[this.uxGridCondition.Name].Value as string ?? "") != ""
                    || (this.uxValues.Rows[e.RowIndex].Cells[this.uxGridText.Name].Value as string ?? "") != ""
                    || this.uxValues.Rows[e.RowIndex].Cells[this.uxGridDefault.Name].Value != null)
                {
                    Log.Debug("No tag set yet, creating new entity data");
                    PrerequisiteCondition newCond = new PrerequisiteCondition(SerializationContext.Empty, this._entity);
                    // Tagged before the add command runs, so a later validation of the same row
                    // takes the update branch and adds no second condition.
                    this.uxValues.Rows[e.RowIndex].Tag = newCond;

                    newCond.Condition.SetValue(this.uxValues.Rows[e.RowIndex].Cells[this.uxGridCondition.Name].Value as string ?? "");
                    newCond.Description.SetValue(this.uxValues.Rows[e.RowIndex].Cells[this.uxGridText.Name].Value as string ?? "");
                    // FormattedValue is read, as Value is still null when only the text cells were
                    // filled.
                    newCond.DefaultSelected.SetValue((bool)this.uxValues.Rows[e.RowIndex].Cells[this.uxGridDefault.Name].FormattedValue);
                    CommandController.ExecuteCommand(new AddSubEntityCommand<StandardPrerequisiteEntity, PrerequisiteCondition>(newCond, this._entity,
                                                                            new LocString("Commands.Prerequisite.Add.PossibleCondition"),
                                                                            SectionContext.NewSubContext("AddRowCommand")));
                }
                else
                {
                    Log.Debug("Not saving new (empty) line");
                }
            }
            else
            {
                PrerequisiteCondition cond = (PrerequisiteCondition)this.uxValues.Rows[e.RowIndex].Tag;
                // Taken before the changes below so a rename can be detected afterwards.
                string condString = cond.Condition.Value;
                ChangeBoxedHelper.ChangeBoxed("Commands.Prerequisite.Modify.PossibleCondition", cond.Condition, (string) this.uxValues.Rows[e.RowIndex].Cells[this.uxGridCondition.Name].Value, (Context) this.uxValues.Name);
                ChangeBoxedHelper.ChangeBoxed("Commands.Prerequisite.Modify.Description", cond.Description, (string) this.uxValues.Rows[e.RowIndex].Cells[this.uxGridText.Name].Value, (Context) this.uxValues.Name);
                ChangeBoxedHelper.ChangeBoxed("Commands.Prerequisite.Modify.DefaultSelected", cond.DefaultSelected, (bool) this.uxValues.Rows[e.RowIndex].Cells[this.uxGridDefault.Name].Value, (Context) this.uxValues.Name);

                // Rebuilds the selector so its items show the edited descriptions and condition
                // strings.
                this._ReloadConditionSelector();
                
                // After a rename the selected list still holds the old string. Example: "X"
                // renamed to "Y" with Default checked; the rebuilt list has a "Y" item that is
                // checked or not by the old list, and the call sets "Y" to Checked, so "Y" is
                // selected. The exclusive combo is not updated here.
                if (condString != cond.Condition.Value && !this._entity.ExclusiveList.Value)
                {
                    // Condition has changed, so we update all of our selected conditions:
                    this._UpdateSelectedConditions(cond.Condition.Value, cond.DefaultSelected.Value ? CheckState.Checked : CheckState.Unchecked);
                }
            }

            this._currentMode = Mode.Unspecified;
        }

        private void uxValues_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Only rows backed by a condition go through the remove command, and the grid's own
            // delete is cancelled for them; an untagged new row is deleted by the grid itself.
            if (e.Row.Tag is PrerequisiteCondition)
            {
                this._RemoveRow((PrerequisiteCondition)e.Row.Tag);
                e.Cancel = true;
            }
        }

        private void uxValues_UserMovedRow(object sender, DataGridMove.UserMovedRowEventArgs e)
        {
            if (this._currentMode != Mode.Unspecified)
                return;

            this._currentMode = Mode.SavingData;

            // Collects the conditions in the grid's current order after the move, skipping the
            // untagged new row, and stores that order with one OrderListCommand.
            List<PrerequisiteCondition> ordered = new List<PrerequisiteCondition>();
            foreach (DataGridViewRow row in this.uxValues.Rows)
            {
                if (row.Tag is PrerequisiteCondition)
                {
                    ordered.Add((PrerequisiteCondition)row.Tag);
                }
            }

            CommandController.ExecuteCommand(new OrderListCommand<PrerequisiteCondition>(this._entity, this._entity.PossibleConditions, ordered,
                                                                                             new LocString("Commands.Prerequisite.Modify.Order"),
                                                                                             this.SectionContext));
            this._currentMode = Mode.Unspecified;
        }

        #endregion

        private void uxConditionsSingle_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (this._currentMode != Mode.Unspecified)
                return;

            this._currentMode = Mode.SavingData;

            // The exclusive choice is stored as a one-item list so SelectedConditions has the same
            // form in both modes.
            List<string> selectedTags = new List<string>();
            selectedTags.Add((string) this.uxConditionsSingle.SelectedListViewItemTag);

            ChangeBoxedHelper.ChangeBoxed("Commands.Prerequisite.Modify.Condition", this._entity.SelectedConditions, selectedTags, (Context) this.uxConditionsSingle.Name);

            this._currentMode = Mode.Unspecified;
        }
    }
}
