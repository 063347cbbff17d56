/*
 * Lists the sequence entries of a SequencesEntity and opens an editor subsection for the selected
 * one. The editor type comes from a static entity-to-section map handed to the base list section.
 * The host decides which entries appear through the AllowEntityInList filter, and it must attach
 * that filter before the list is built, because with no handler the filter throws. Adding is
 * handed to the host through AddEntity, while Remove uses the base selection removal. While the
 * section is active, any change to the project's custom actions reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    internal partial class SequencesSubSection : ListEntitySectionBase
    {
        /// <summary>
        /// Shared by all instances and filled once by the static constructor; each key is a
        /// sequence entity type and its value the subsection type that edits it.
        /// </summary>
        private static Dictionary<Type, Type> _entToSecMap;

        static SequencesSubSection()
        {
            _entToSecMap = new Dictionary<Type, Type>();
            _entToSecMap.Add(typeof(CustomSequenceEntity), typeof(CustomSequenceSubsection));
            _entToSecMap.Add(typeof(ShowSequenceEntity), typeof(ShowSequenceSubsection));
        }

        /// <summary>
        /// InitializeComponent runs after the base constructor because the designer code sets up
        /// controls such as uxSubEntityList, uxSplit and uxMainSectionP that are declared outside
        /// this class.
        /// </summary>
        public SequencesSubSection(SequencesEntity seqs, Context context)
            : base(seqs, "/reference/details/sequences", _entToSecMap, context)
        {
            InitializeComponent();
        }

        public delegate bool AllowEntityInListHandler(EntityBase sender);
        public event AllowEntityInListHandler AllowEntityInList;
        /// <summary>
        /// With several handlers attached, only the last handler's return value counts, by the C#
        /// multicast delegate rule. With none, a ProgrammingException is thrown, so every list load
        /// and item creation depends on the host subscribing first.
        /// </summary>
        protected virtual bool OnAllowEntityInList(EntityBase sender)
        {
            if (AllowEntityInList != null)
            {
                return AllowEntityInList(sender);
            }

            throw new ProgrammingException("Filter not set");
        }

        public delegate void AddEntityHandler();
        public event AddEntityHandler AddEntity;
        /// <summary>
        /// With no handler attached, the Add button does nothing.
        /// </summary>
        protected virtual void OnAddEntity()
        {
            if (AddEntity != null)
            {
                AddEntity();
            }
        }

        public string HelpLabel
        {
            get { return uxHelpL.Text; }
            set { uxHelpL.Text = value; }
        }

        /// <summary>
        /// Raised after each editor switch, and only when the new subsection is a
        /// SequenceBaseSubsection, so the host can adjust its layout.
        /// </summary>
        public delegate void ConfigureSubSectionLayoutHandler(SequenceBaseSubsection subSection);
        public event ConfigureSubSectionLayoutHandler ConfigureSubSectionLayout;

        public override void ActivateSection()
        {
            base.ActivateSection();
            // the entries are named after their actions: a renamed action renames them
            _editingEntity.ProjectData.CustomActions.HasChanged += new EntityBase.HasChangedHandler(_CustomActions_HasChanged);
        }

        public override void DeactivateSection()
        {
            // A new delegate instance still removes the handler added in ActivateSection, since
            // delegate equality compares the target and the method.
            _editingEntity.ProjectData.CustomActions.HasChanged -= new EntityBase.HasChangedHandler(_CustomActions_HasChanged);
            base.DeactivateSection();
        }

        /// <summary>
        /// Runs on every custom-action change while the section is active, as well as on the base's
        /// own reloads.
        /// </summary>
        protected override void _LoadSubEntityList()
        {
            // the entry shown belongs to another action now (the host shows another one): its editor goes
            if (_currentSubEntity != null && !OnAllowEntityInList(_currentSubEntity))
                _ChangeSubEntityAndSubSection(null);
            base._LoadSubEntityList();
        }

        private void _CustomActions_HasChanged(EntityBase sender)
        {
            _LoadSubEntityList();
        }

        protected override string _CommandPrefix
        {
            get { return "Commands.Sequences."; }
        }
       
        /// <summary>
        /// Entities the host filter rejects yield null instead of a list item.
        /// </summary>
        protected override ListViewItem _CreateSubEntityListItem(EntityBase entity)
        {
            if (OnAllowEntityInList(entity))
            {
                return new ListViewItem(entity.DisplayName);
            }
            else
            {
                return null;
            }
        }

        protected override void _SetEntityDependantControlStates()
        {
            // The Remove button's visibility is set after the base states are applied, and it
            // shows only while at least one list entry is selected.
            base._SetEntityDependantControlStates();

            // Remove
            uxRemTS.Visible = (uxSubEntityList.SelectedIndices.Count > 0);
        }

        private void uxRemTS_Click(object sender, EventArgs e)
        {
            _RemoveSelection();
        }

        private void uxAddTS_Click(object sender, EventArgs e)
        {
            OnAddEntity();
        }

        protected override IComparer<ListViewItem> _GetListViewItemSorter()
        {
            return new ListViewItemSequenceComparer();
        }

        /// <summary>
        /// The base switch runs first, so the host sees the new _currentSubSection. The type check
        /// also skips the event when no subsection is current.
        /// </summary>
        protected override void _ChangeSubEntityAndSubSection(EntityBase subEntity)
        {
            base._ChangeSubEntityAndSubSection(subEntity);
            if (_currentSubSection is SequenceBaseSubsection && ConfigureSubSectionLayout != null)
            {
                ConfigureSubSectionLayout((SequenceBaseSubsection)_currentSubSection);
            }
        }
    }
}
