using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// A section over a list entity: the sub-entities on the left (<see cref="uxSubEntityList"/>), the
    /// sub-section of the selected one on the right (<see cref="uxSubSectionPanel"/>); the sub-section
    /// type comes from the entity-type map given to the constructor.
    /// </summary>
    internal abstract class ListEntitySectionBase : SubEntitySectionBase
    {
        protected MainSectionPanel uxMainSectionP;
        protected ListViewEx uxSubEntityList;
        protected ControlSizeGrip uxSplit;
        protected Panel uxSubSectionPanel;

        /// <summary>Only sub-entities whose display name contains this text are listed (null: all).</summary>
        protected string _listFilter;
        /// <summary>Clipboard format of this list's entries.</summary>
        protected string _internalFormat;
        /// <summary>Passed to the references check when sub-entities are removed.</summary>
        protected ReferencesManager.GetNewReferenceHandler _defaultRemove_NewReferenceHandler;

        private readonly Dictionary<Type, Type> _entityToSectionMap;
        private bool _fillingList;

        /// <summary>Designer only.</summary>
        protected ListEntitySectionBase()
        {
            _InitializeListControls();
        }

        protected ListEntitySectionBase(EntityBase listEntity, string helpFile, Dictionary<Type, Type> entityToSectionMap, Context context)
            : base(listEntity, helpFile, entityToSectionMap, context)
        {
            if (!(listEntity is ISubEntities))
                throw new ProgrammingException(new ArgumentException("the list entity must have sub-entities", "listEntity"));
            _entityToSectionMap = entityToSectionMap ?? new Dictionary<Type, Type>();
            _internalFormat = "Jalsavik.Shape." + GetType().Name;
            _InitializeListControls();
        }

        /// <summary>Prefix of the LocString keys of the commands this list issues, e.g. "Commands.UI.".</summary>
        protected abstract string _CommandPrefix { get; }

        /// <summary>The list entry of a sub-entity; null leaves it out. The base sets Tag to the entity.</summary>
        protected abstract ListViewItem _CreateSubEntityListItem(EntityBase entity);

        /// <summary>Order of the list entries; null keeps the order of the entity.</summary>
        protected virtual IComparer<ListViewItem> _GetListViewItemSorter()
        {
            return null;
        }

        private void _InitializeListControls()
        {
            uxMainSectionP = new MainSectionPanel();
            uxSubEntityList = new ListViewEx();
            uxSplit = new ControlSizeGrip();
            uxSubSectionPanel = new Panel();
            uxMainSectionP.SuspendLayout();
            SuspendLayout();

            uxSubEntityList.Name = "uxSubEntityList";
            uxSubEntityList.Dock = DockStyle.Left;
            uxSubEntityList.View = View.Details;
            uxSubEntityList.FullRowSelect = true;
            uxSubEntityList.HideSelection = false;
            uxSubEntityList.HeaderStyle = ColumnHeaderStyle.None;
            uxSubEntityList.Columns.Add("Name", 180);
            uxSubEntityList.Size = new Size(200, 300);
            uxSubEntityList.TabIndex = 0;
            uxSubEntityList.SelectedIndexChanged += new EventHandler(uxSubEntityList_SelectedIndexChanged);

            uxSplit.Name = "uxSplit";
            uxSplit.Dock = DockStyle.Left;
            uxSplit.SizeType = ControlSizeGrip.SizeTypeEnum.Horizontal;
            uxSplit.ControlToSize = uxSubEntityList;
            uxSplit.OtherControl = uxSubSectionPanel;
            uxSplit.Size = new Size(7, 300);

            uxSubSectionPanel.Name = "uxSubSectionPanel";
            uxSubSectionPanel.Dock = DockStyle.Fill;
            uxSubSectionPanel.TabIndex = 2;
            _subSectionContainer = uxSubSectionPanel;

            uxMainSectionP.Name = "uxMainSectionP";
            // the first added is docked last: panel (Fill), then splitter, then list (leftmost)
            uxMainSectionP.Controls.Add(uxSubSectionPanel);
            uxMainSectionP.Controls.Add(uxSplit);
            uxMainSectionP.Controls.Add(uxSubEntityList);
            Controls.Add(uxMainSectionP);

            uxMainSectionP.ResumeLayout(false);
            ResumeLayout(false);
        }

        #region Lifecycle

        public override void ActivateSection()
        {
            base.ActivateSection();
            if (_currentSubSection == null && uxSubEntityList.Items.Count > 0)
                _ChangeSubEntityAndSubSection((EntityBase)uxSubEntityList.Items[0].Tag);
        }

        protected override void _Load()
        {
            _LoadSubEntityList();
        }

        public override EditMenuType GetCurrentEditMenuTypeMask()
        {
            EditMenuType mask = base.GetCurrentEditMenuTypeMask();
            if (uxSubEntityList.Focused && uxSubEntityList.SelectedIndices.Count > 0)
                mask |= EditMenuType.Delete;
            return mask;
        }

        #endregion

        #region List

        private ISubEntities _listEntity
        {
            get { return (ISubEntities)_editingEntity; }
        }

        /// <summary>Fills the list from the entity again and keeps the current sub-entity selected.</summary>
        protected override void _LoadSubEntityList()
        {
            bool showAdvanced = _ShowAdvanced();
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (EntityBase entity in _listEntity.SubEntitiesAsBase)
            {
                if (entity.ListSectionvisiblity == EntityBase.ListSectionvisiblityEnum.Advanced && !showAdvanced)
                    continue;
                if (!string.IsNullOrEmpty(_listFilter) && entity.DisplayName.IndexOf(_listFilter, StringComparison.OrdinalIgnoreCase) < 0)
                    continue;
                ListViewItem item = _CreateSubEntityListItem(entity);
                if (item == null)
                    continue;
                item.Tag = entity;
                items.Add(item);
            }
            IComparer<ListViewItem> sorter = _GetListViewItemSorter();
            if (sorter != null)
                items.Sort(sorter);

            bool currentListed = false;
            _fillingList = true;
            try
            {
                uxSubEntityList.BeginUpdate();
                uxSubEntityList.Items.Clear();
                uxSubEntityList.Items.AddRange(items.ToArray());
                foreach (ListViewItem item in items)
                {
                    if (_currentSubEntity != null && ReferenceEquals(item.Tag, _currentSubEntity))
                    {
                        item.Selected = true;
                        item.Focused = true;
                        currentListed = true;
                    }
                }
                uxSubEntityList.EndUpdate();
            }
            finally
            {
                _fillingList = false;
            }
            // the shown sub-entity was removed: its sub-section goes once the running command is over
            // (closing it saves, and no command may start inside another)
            if (_currentSubEntity != null && !currentListed && !_listEntity.Contains(_currentSubEntity))
                CommandController.AsyncScheduler.Add(new VoidHandler(_DropRemovedSubEntity));
        }

        private void _DropRemovedSubEntity()
        {
            if (_currentSubEntity != null && !IsDisposed && !_listEntity.Contains(_currentSubEntity))
                _ChangeSubEntityAndSubSection(null);
        }

        /// <summary>Advanced entries are listed only when the options ask for the advanced MSI settings (not without a running program).</summary>
        private static bool _ShowAdvanced()
        {
            try
            {
                PM pm = ProgramManagerBase.Get as PM;
                return pm != null && pm.IsInitialized && pm.Options.ShowAdvancedMSISettings;
            }
            catch (ProgrammingException)
            {
                return false;
            }
        }

        private void uxSubEntityList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_fillingList || _editingEntity == null)
                return;
            if (uxSubEntityList.SelectedItems.Count == 1)
                _ChangeSubEntityAndSubSection((EntityBase)uxSubEntityList.SelectedItems[0].Tag);
            else if (uxSubEntityList.SelectedItems.Count == 0)
                _ChangeSubEntityAndSubSection(null);
            _SetEntityDependantControlStates();
        }

        protected override bool _SelectSubEntityInList(EntityBase entity)
        {
            bool found = false;
            _fillingList = true;
            try
            {
                foreach (ListViewItem item in uxSubEntityList.Items)
                {
                    bool select = entity != null && ReferenceEquals(item.Tag, entity);
                    if (item.Selected != select)
                        item.Selected = select;
                    if (select)
                    {
                        found = true;
                        item.Focused = true;
                        item.EnsureVisible();
                    }
                }
            }
            finally
            {
                _fillingList = false;
            }
            return found;
        }

        #endregion

        #region Sub-section

        /// <summary>
        /// Shows the sub-section of the given sub-entity (null: none). A live sub-section of the same type is
        /// given the new entity, else it is replaced by a new one of the mapped type.
        /// </summary>
        protected override void _ChangeSubEntityAndSubSection(EntityBase subEntity)
        {
            if (ReferenceEquals(subEntity, _currentSubEntity) && (subEntity == null || _currentSubSection != null))
            {
                _SelectSubEntityInList(subEntity);
                return;
            }
            Type sectionType = subEntity == null ? null : _FindSectionType(_entityToSectionMap, subEntity.GetType());

            if (_currentSubSection != null && sectionType != null && _currentSubSection.GetType() == sectionType)
            {
                bool wasActive = _currentSubSection.IsSectionActivated;
                if (wasActive)
                    _currentSubSection.DeactivateSection();
                _currentSubEntity = subEntity;
                _currentSubSection.ChangeEntity(subEntity);
                _currentSubSection._SetContextSubEntity(subEntity);
                if (IsSectionActivated)
                    _currentSubSection.ActivateSection();
            }
            else
            {
                _RemoveSubSection();
                _currentSubEntity = subEntity;
                if (sectionType != null)
                {
                    Context context = SectionContext.NewSubContext("");
                    context.Data[SUBENTITY] = subEntity;
                    EntitySectionBase section = (EntitySectionBase)Activator.CreateInstance(sectionType, subEntity, context);
                    // a panel that sizes itself to its content (SequencesSubSection) takes the section at its own height
                    section.Dock = uxSubSectionPanel.AutoSize ? DockStyle.Top : DockStyle.Fill;
                    uxSubSectionPanel.Controls.Add(section);
                    _currentSubSection = section;
                    if (IsSectionActivated)
                        section.ActivateSection();
                }
            }
            _SelectSubEntityInList(subEntity);
            _SetEntityDependantControlStates();
        }

        private void _RemoveSubSection()
        {
            if (_currentSubSection == null)
                return;
            EntitySectionBase old = _currentSubSection;
            _currentSubSection = null;
            if (old.IsSectionActivated)
                old.DeactivateSection();
            uxSubSectionPanel.Controls.Remove(old);
            old.Dispose();
        }

        #endregion

        #region Add / remove

        /// <summary>
        /// Creates a sub-entity of the given type (constructor: serialization context, this list, extra
        /// arguments), adds it through a command and selects it.
        /// </summary>
        protected EntityBase _AddSubEntityByType(Type entityType, params object[] extraCtorArgs)
        {
            object[] args = new object[2 + (extraCtorArgs == null ? 0 : extraCtorArgs.Length)];
            args[0] = SerializationContext.Empty;
            args[1] = _editingEntity;
            if (extraCtorArgs != null)
                extraCtorArgs.CopyTo(args, 2);
            EntityBase newEntity = (EntityBase)Activator.CreateInstance(entityType, args);

            Type commandType = typeof(AddSubEntityCommand<,>).MakeGenericType(_editingEntity.GetType(), entityType);
            CommandBase command = (CommandBase)Activator.CreateInstance(commandType, newEntity, _editingEntity,
                (string)new LocString(_CommandPrefix + "Add." + entityType.Name), SectionContext.NewSubContext(uxSubEntityList.Name));
            CommandController.ExecuteCommand(command);

            _LoadSubEntityList();
            _ChangeSubEntityAndSubSection(newEntity);
            return newEntity;
        }

        /// <summary>Removes the selected sub-entities (with what refers to them) in one undoable step.</summary>
        protected override void _RemoveSelection()
        {
            List<EntityBase> toRemove = new List<EntityBase>();
            foreach (ListViewItem item in uxSubEntityList.SelectedItems)
                toRemove.Add((EntityBase)item.Tag);
            if (toRemove.Count == 0)
                return;

            Type commandType = typeof(RemoveSubEntityCommand<,>).MakeGenericType(_editingEntity.GetType(), typeof(EntityBase));
            if (_RemoveWithReferences(_editingEntity, toRemove, _CommandPrefix, _defaultRemove_NewReferenceHandler, description =>
                (CommandBase)Activator.CreateInstance(commandType, _editingEntity, toRemove, description, SectionContext.NewSubContext(uxSubEntityList.Name))))
                _LoadSubEntityList();
        }

        #endregion
    }
}
