/*
 * Shows sub-entities in the section's own view and hosts one sub-section for the selected
 * sub-entity. A map from entity type to section type picks the sub-section class, searching up the
 * entity's base types. When the selection changes, a sub-section of the same type is kept and
 * given the new entity. Otherwise the old sub-section is deactivated, removed and disposed, and a
 * new one is created in the container. The current sub-section is activated after this section and
 * deactivated before it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// A section with its own view of sub-entities (tree, list) and one sub-section for the selected
    /// sub-entity, shown in <see cref="_subSectionContainer"/>.
    /// </summary>
    internal abstract class SubEntitySectionBase : EntitySectionBase
    {
        /// <summary>Where the sub-section is docked; set by the derived section after InitializeComponent.</summary>
        protected Control _subSectionContainer;
        /// <summary>
        /// The shown sub-section and its sub-entity; both are null while nothing is selected.
        /// </summary>
        protected EntitySectionBase _currentSubSection;
        protected EntityBase _currentSubEntity;
        /// <summary>
        /// Stays null with the designer constructor, so every lookup then yields no section.
        /// </summary>
        private readonly Dictionary<Type, Type> _entityToSectionMap;

        /// <summary>Designer only.</summary>
        protected SubEntitySectionBase()
        {
        }

        protected SubEntitySectionBase(EntityBase entity, string helpFile, Type subEntityType, Type subSectionType, Context context)
            : this(entity, helpFile, new Dictionary<Type, Type> { { subEntityType, subSectionType } }, context)
        {
        }

        protected SubEntitySectionBase(EntityBase entity, string helpFile, Dictionary<Type, Type> entityToSectionMap, Context context)
            : base(entity, helpFile, context)
        {
            _entityToSectionMap = entityToSectionMap;
            // Reloads also when a sub-entity changes, so the view of sub-entities stays current.
            _autoReloadMode = AutoReloadMode.WhenThisOrSubEntityChanges;
        }

        /// <summary>Selects the sub-entity in the section's own view; true when it is there.</summary>
        protected abstract bool _SelectSubEntityInList(EntityBase subEntityToSelect);

        /// <summary>Fills the section's own view of the sub-entities.</summary>
        protected virtual void _LoadSubEntityList()
        {
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            if (_currentSubSection != null && !_currentSubSection.IsSectionActivated)
                _currentSubSection.ActivateSection();
        }

        public override void DeactivateSection()
        {
            // Deactivates the sub-section before this section, the reverse of ActivateSection's
            // order.
            if (_currentSubSection != null && _currentSubSection.IsSectionActivated)
                _currentSubSection.DeactivateSection();
            base.DeactivateSection();
        }

        protected override void _Load()
        {
            _LoadSubEntityList();
            // A reload keeps the current sub-entity selected in the freshly filled view.
            if (_currentSubEntity != null)
                _SelectSubEntityInList(_currentSubEntity);
        }

        protected override void _Save()
        {
        }

        protected override SectionBase _ShowSubEntity(EntityBase subEntity)
        {
            _ChangeSubEntityAndSubSection(subEntity);
            return _currentSubSection;
        }

        /// <summary>Shows the sub-section of the given sub-entity (null: none) and selects it in the view.</summary>
        protected virtual void _ChangeSubEntityAndSubSection(EntityBase subEntity)
        {
            // Returns early for the same sub-entity only when its section exists, or when both are
            // null. The same entity with no section falls through, so the type lookup runs again.
            if (ReferenceEquals(subEntity, _currentSubEntity) && (subEntity == null || _currentSubSection != null))
                return;
            Type sectionType = subEntity == null ? null : _FindSectionType(_entityToSectionMap, subEntity.GetType());

            // Same section type: the existing control is reused and its entity is swapped while it
            // is deactivated. Example: selecting two entities of one type in turn keeps one
            // section instance.
            if (_currentSubSection != null && sectionType != null && _currentSubSection.GetType() == sectionType)
            {
                if (_currentSubSection.IsSectionActivated)
                    _currentSubSection.DeactivateSection();
                _currentSubEntity = subEntity;
                _currentSubSection.ChangeEntity(subEntity);
                _currentSubSection._SetContextSubEntity(subEntity);
                if (IsSectionActivated)
                    _currentSubSection.ActivateSection();
            }
            else
            {
                if (_currentSubSection != null)
                {
                    EntitySectionBase old = _currentSubSection;
                    // Cleared before deactivation and disposal, so code reached from them no
                    // longer sees the old section as current.
                    _currentSubSection = null;
                    if (old.IsSectionActivated)
                        old.DeactivateSection();
                    if (old.Parent != null)
                        old.Parent.Controls.Remove(old);
                    old.Dispose();
                }
                _currentSubEntity = subEntity;
                if (sectionType != null)
                {
                    Context context = SectionContext.NewSubContext("");
                    // The new section's context carries its sub-entity under SUBENTITY.
                    context.Data[SUBENTITY] = subEntity;
                    // The section type needs a constructor taking the entity and a Context, or
                    // Activator throws.
                    EntitySectionBase section = (EntitySectionBase)Activator.CreateInstance(sectionType, subEntity, context);
                    // a container that sizes itself to its content (UIAdvancedSubsection) takes the section at its own height
                    section.Dock = _subSectionContainer != null && _subSectionContainer.AutoSize ? DockStyle.Top : DockStyle.Fill;
                    (_subSectionContainer ?? this).Controls.Add(section);
                    section.BringToFront();
                    _currentSubSection = section;
                    if (IsSectionActivated)
                        section.ActivateSection();
                }
            }
            // The selection in the view follows the shown sub-section.
            if (subEntity != null)
                _SelectSubEntityInList(subEntity);
            if (IsSectionActivated)
                _SetEntityDependantControlStates();
        }

        internal static Type _FindSectionType(Dictionary<Type, Type> map, Type entityType)
        {
            // Walks from the entity's type through its base types, and the first mapped type wins,
            // so an exact entry beats one for a base class. Example: with only EntityBase mapped
            // to X, any derived entity resolves to X. With no match or a null map the result is
            // null.
            for (Type t = entityType; t != null; t = t.BaseType)
            {
                Type sectionType;
                if (map != null && map.TryGetValue(t, out sectionType))
                    return sectionType;
            }
            return null;
        }
    }
}

