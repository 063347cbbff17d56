/*
 * Shows a project's sequence entries in a list view, grouped by sequence list and ordered by
 * ListViewItemSequenceComparer, and tells the base class which subsection edits each entry type.
 * The static map pairs CustomSequenceEntity with CustomSequenceSubsection and ShowSequenceEntity
 * with ShowSequenceSubsection; it is passed to the base constructor together with the help path.
 * The add menu creates an entry of either type, Remove deletes the selection, and the export item
 * collects the selected show entries and their dialogs into a file chosen by the user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    internal partial class SequencesSection : ListEntitySectionBase
    {
        #region Static Private Fields

        /// <summary>
        /// Built once by the static constructor and shared by every instance, so it exists before
        /// any instance constructor hands it to the base class.
        /// </summary>
        private static Dictionary<Type, Type> _entToSecMap;

        static SequencesSection()
        {
            _entToSecMap = new Dictionary<Type, Type>();
            _entToSecMap.Add(typeof(CustomSequenceEntity), typeof(CustomSequenceSubsection));
            _entToSecMap.Add(typeof(ShowSequenceEntity), typeof(ShowSequenceSubsection));
        }

        #endregion

        #region Constructors

        public SequencesSection(SequencesEntity seqs, Context context)
            : base(seqs, "/reference/details/sequences", _entToSecMap, context)
        {
            this.InitializeComponent();

            // Creates one group per enum name, using the name as both key and header;
            // _CreateSubEntityListItem later looks groups up by that same string.
            foreach (string name in System.Enum.GetNames(typeof(SequenceEntity.SequenceListEnum)))
            {
                this.uxSubEntityList.Groups.Add(new ListViewGroup(name, name));
            }
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Sets enabled and visible properties of the controls in the list/toolbar area.
        /// </summary>
        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();
            // Remove is hidden until at least one item is selected.
            this.uxRemTS.Visible = this.uxSubEntityList.SelectedIndices.Count > 0;
        }

        protected override string _CommandPrefix
        {
            // Matches the prefix of command names such as "Commands.Sequences.Modify.CustomAction"
            // used in CustomSequenceSubsection.
            get { return "Commands.Sequences."; }
        }

        #endregion

        #region Protected Methods

        protected override ListViewItem _CreateSubEntityListItem(EntityBase entity)
        {
            SequenceEntity sequenceEntity = (SequenceEntity)entity;
            // The group key is the ToString of the entry's SequenceList value, which equals the
            // name Enum.GetNames produced for it in the constructor, so each enum value finds its
            // group.
            return new ListViewItem(entity.DisplayName)
            {
                Group = this.uxSubEntityList.Groups[sequenceEntity.SequenceList.Value.ToString()]
            };
        }

        private void uxMenuCA_Click(object sender, EventArgs e)
        {
            _AddSubEntityByType(typeof(CustomSequenceEntity));
        }

        private void uxMenuShow_Click(object sender, EventArgs e)
        {
            _AddSubEntityByType(typeof(ShowSequenceEntity));
        }

        private void uxRemTS_Click(object sender, EventArgs e)
        {
            _RemoveSelection();
        }

        private void uxExportSC_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "SC Files (*.sc)|*.sc|All Files|*.*";
            // A cancelled dialog returns before anything is collected or written.
            if (dialog.ShowDialog() != DialogResult.OK) return;

            List<UIDialogEntity> uidl = new List<UIDialogEntity>();
            List<ShowSequenceEntity> shl = new List<ShowSequenceEntity>();
            ShowSequenceEntity sh;
            // Only selected items count; entries that are not show entries give null from the
            // as-cast and are skipped.
            foreach(int i in this.uxSubEntityList.SelectedIndices)
            {
                sh = this.uxSubEntityList.Items[i].Tag as ShowSequenceEntity;
                if (sh == null) continue;
                shl.Add(sh);
                foreach (UIDialogEntity uid in sh.Dialogs.Value)
                {
                    // A dialog shown by several selected entries is added once, in the order it
                    // was first met.
                    if(!uidl.Contains(uid)) uidl.Add(uid);
                }
            }
            // Runs even when no show entry is selected, then with both lists empty.
            Project.ImportExportUIDialogs.ExportDialogsToFile(uidl, shl, this._editingEntity.ProjectData, dialog.FileName);
        }



        #endregion

        protected override IComparer<ListViewItem> _GetListViewItemSorter()
        {
            return new ListViewItemSequenceComparer();
        }
    }

    /// <summary>
    /// Orders list items that carry a SequenceEntity tag; set as the list's sorter through
    /// _GetListViewItemSorter.
    /// </summary>
    internal class ListViewItemSequenceComparer : IComparer<ListViewItem>
    {
        #region Public Methods (1) 

        /// <summary>
        /// Sorts on-exit items first, then items of the sequence execute type by their sequence
        /// number, and all others by their name.
        /// </summary>
        public int Compare(ListViewItem a, ListViewItem b)
        {
            // Items without a SequenceEntity tag cannot be ranked, so the comparison fails
            // outright instead of guessing an order.
            if (a == null || b == null || !(a.Tag is SequenceEntity) || !(b.Tag is SequenceEntity))
                throw new ProgrammingException(new ArgumentException("ListviewItems must have a SequenceEntity as tag set"));

            SequenceEntity aEntity = (SequenceEntity)a.Tag;
            SequenceEntity bEntity = (SequenceEntity)b.Tag;

            // OnExit entries sort before every other execute type, then Sequence entries. Two
            // different types that are neither OnExit nor Sequence fall through to the name comparison.
            if (aEntity.ExecuteType.Value != bEntity.ExecuteType.Value)
            {
                // For example, OnExit against Sequence returns -1, and Sequence against any type
                // other than OnExit also returns -1, putting those entries first.
                if (aEntity.ExecuteType.Value == SequenceEntity.ExecuteTypesEnum.OnExit)
                    return -1;
                else if (bEntity.ExecuteType.Value == SequenceEntity.ExecuteTypesEnum.OnExit)
                    return 1;
                else if (aEntity.ExecuteType.Value == SequenceEntity.ExecuteTypesEnum.Sequence)
                    return -1;
                else if (bEntity.ExecuteType.Value == SequenceEntity.ExecuteTypesEnum.Sequence)
                    return 1;
            }
            else if (aEntity.ExecuteType.Value == SequenceEntity.ExecuteTypesEnum.Sequence)
            {
                // Two Sequence entries are ordered by their Sequence values alone; equal values
                // return 0 and the names are not consulted.
                return aEntity.Sequence.Value.CompareTo(bEntity.Sequence.Value);
            }

            // Reached for two entries of the same type other than Sequence, or of two different
            // types that are neither OnExit nor Sequence; string.CompareTo uses the current
            // culture.
            return a.Text.CompareTo(b.Text);         // Otherwise sort by name.
        }

        #endregion Public Methods 
    } 
}
