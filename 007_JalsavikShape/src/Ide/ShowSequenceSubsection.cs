/*
 * Edits a ShowSequenceEntity: its name and the ordered list of dialogs it shows. Its sequence list
 * offers only InstallUISequence and AdminUISequence. _Load rebuilds the dialog grid from the
 * entity, and every grid edit (validated row, move, delete) goes through _SaveDialogList, which
 * writes the tagged rows back as one command. _currentMode keeps the validation handler from
 * acting while a save is already running. While the section is active, the name box's Validated
 * event is wired to the base _OnValidated.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    internal partial class ShowSequenceSubsection : SequenceBaseSubsection
    {
        /// <summary>
        /// The project UI subscription is made here rather than in ActivateSection, so it is in
        /// place whether or not the section is active.
        /// </summary>
        public ShowSequenceSubsection(ShowSequenceEntity entity, Context context)
            : base(entity, context)
        {
            InitializeComponent();

            entity.ProjectData.UI.HasChanged += OnEntityDataHasChanged; // entity has changed

            uxDialogList.AddMove();
            uxDialogList.AddRemove();
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            uxSeqName.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxSeqName.Validated -= _OnValidated;
            base.DeactivateSection();
        }

        protected ShowSequenceEntity _entity
        {
            get { return (ShowSequenceEntity)_editingEntity; }
        }

        /// <summary>
        /// Replaces whatever the base put in the list with exactly two entries, each tagged with
        /// its matching SequenceListEnum value.
        /// </summary>
        protected override void _FillLists()
        {
            base._FillLists();

            uxList.ListView.Items.Clear();
            var item = new ListViewItem("InstallUISequence");
            item.Tag = SequenceEntity.SequenceListEnum.InstallUISequence;
            uxList.ListView.Items.Add(item);

            item = new ListViewItem("AdminUISequence");
            item.Tag = SequenceEntity.SequenceListEnum.AdminUISequence;
            uxList.ListView.Items.Add(item);
        }

        /// <summary>
        /// The selected cell defaults to (0,0). It is restored only if the rebuilt grid still has
        /// that row and column. For example, a selection on row 3 with only 2 rows after reload
        /// fails RowCount 2 &gt; 3, so no cell is selected explicitly.
        /// </summary>
        protected override void _Load()
        {
            base._Load();

            uxSeqName.Text = _entity.Name.Value;

            // -----------------------------------------------------
            // Remember selected cell ------------------------------
            // -----------------------------------------------------
            System.Drawing.Point sel = new System.Drawing.Point(0, 0);
            if (uxDialogList.SelectedCells != null && uxDialogList.SelectedCells.Count > 0)
            {
                sel.X = uxDialogList.SelectedCells[0].ColumnIndex;
                sel.Y = uxDialogList.SelectedCells[0].RowIndex;
            }

            uxDialogList.SuspendLayout();
            uxDialogList.Rows.Clear();

            // The combo items are refilled before the rows are added, so each row's dialog id is
            // among them. Only plain UIDialogEntity ids are offered; other UIDialogEntityBase
            // kinds are left out.
            uxGridDialogCol.Items.Clear();

            foreach (UIDialogEntityBase diag in _editingEntity.ProjectData.UI.SubEntities)
            {
                if (diag is UIDialogEntity)
                {
                    uxGridDialogCol.Items.Add(diag.Id);
                }
            }

            DataGridViewRow dgvr ;
            foreach (UIDialogEntity diag in _entity.Dialogs.Value)
            {
                dgvr = new DataGridViewRow();
                // The Tag holds the dialog entity itself, and only tagged rows are written back by
                // _SaveDialogList.
                dgvr.Tag = diag;
                dgvr.CreateCells(uxDialogList, new object[] { diag.Id });
                uxDialogList.Rows.Add(dgvr);
            }

            if (uxDialogList.RowCount > sel.Y && uxDialogList.ColumnCount > sel.X)
            {
                uxDialogList.Rows[sel.Y].Cells[sel.X].Selected = true;
            }

            uxDialogList.ResumeLayout();
        }

        /// <summary>
        /// Any mode other than Unspecified means a load or save is in progress, so the event is
        /// ignored.
        /// </summary>
        private void uxDialogList_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (_currentMode != Mode.Unspecified)
            {
                return;
            }
            Log.Debug("User changed row data");
            _currentMode = Mode.SavingData;

            // An untagged row is one the user has just entered. Its combo value is looked up by id
            // and becomes the Tag only if it resolves to a UIDialogEntity. An empty value or an
            // unknown id saves nothing.
            if (uxDialogList.Rows[e.RowIndex].Tag == null)
            {
                if ((uxDialogList.Rows[e.RowIndex].Cells[uxGridDialogCol.Name].Value as string ?? "") != "")
                {
                    Log.Debug("No tag set yet, creating new entity data");
                    var sat = _entity.ProjectData.UI.GetDialogById((string)uxDialogList.Rows[e.RowIndex].Cells[uxGridDialogCol.Name].Value);
                    if (sat != null && sat is UIDialogEntity)
                    {
                        uxDialogList.Rows[e.RowIndex].Tag = sat;
                        _SaveDialogList();
                    }
                    else
                    { Log.Debug("Dialog not known (or billboard)."); }
                }
                else
                {
                    Log.Debug("Not saving new (empty) line");
                }
            }
            else
            {
                // An already tagged row may have had its value edited, so the whole list is saved
                // again.
                _SaveDialogList();
            }

            _currentMode = Mode.Unspecified;
        }

        private void uxDialogList_UserMovedRow(object sender, DataGridMove.UserMovedRowEventArgs e)
        {
            _SaveDialogList();
        }

        // Save dialog list
        private void _SaveDialogList()
        {
            _currentMode = Mode.SavingData;

            // Only tagged rows count. Their grid order becomes the saved dialog order, and the
            // whole list is replaced as one undoable command, only when its dialogs or their order differ.
            List<UIDialogEntity> diags = new List<UIDialogEntity>();
            foreach (DataGridViewRow dgvr in uxDialogList.Rows)
                {
                if (dgvr.Tag is UIDialogEntity)
                    diags.Add((UIDialogEntity)dgvr.Tag);
            }

            // The comparison is element by element and in order: [A,B] against [B,A] differs and
            // issues a command, while an identical list issues none.
            if (!System.Linq.Enumerable.SequenceEqual(diags, _entity.Dialogs.Value))
                ChangeBoxedHelper.ChangeBoxed("Commands.Sequences.Modify.Dialog", _entity.Dialogs, diags, uxDialogList.Name);

            _currentMode = Mode.Unspecified;
        }

        /// <summary>
        /// Deleting or moving a row saves the whole list, so the entity's order always follows the
        /// grid.
        /// </summary>
        private void uxDialogList_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            _SaveDialogList();
        }

        /// <summary>
        /// The name is written through ChangeBoxedHelper with its own command key, separate from
        /// the dialog-list command.
        /// </summary>
        protected override void _Save()
        {
            base._Save();

             ChangeBoxedHelper.ChangeBoxed("Commands.Sequences.Modify.Name", _entity.Name, uxSeqName.Text, uxSeqName.Name);
        }
    }
}
