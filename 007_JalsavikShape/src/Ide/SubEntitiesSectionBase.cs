/*
 * A section base that hosts a changing set of child sections, each editing one entity and docked
 * into this control or into a given parent. _ChangeSubEntitiesAndSubSection brings the children in
 * line with a list of descriptors. It reuses children with the same type and entity, and it
 * deactivates, detaches and disposes the rest. New children get a sub-context that carries their
 * entity and are activated only if this section is already active. ActivateSection and
 * DeactivateSection pass the activation on to every child. Loading only refreshes the subclass's
 * list, and nothing is saved at this level.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// A section that stacks further sub-sections (e.g. the component settings above a folder's own
    /// settings), described by <see cref="SubSectionDescriptor"/>s, and activates them with itself.
    /// </summary>
    internal abstract class SubEntitiesSectionBase : EntitySectionBase
    {
        /// <summary>
        /// Every child section currently shown, in creation order; each one is owned and finally
        /// disposed by this section.
        /// </summary>
        private readonly List<EntitySectionBase> _subSections = new List<EntitySectionBase>();

        /// <summary>Designer only.</summary>
        protected SubEntitiesSectionBase()
        {
        }

        protected SubEntitiesSectionBase(EntityBase entity, string helpFile, Context context)
            : base(entity, helpFile, context)
        {
        }

        protected abstract void _LoadSubEntityList();

        protected abstract bool _SelectSubEntitiesInList(List<EntityBase> subEntitiesToSelect);

        protected override void _Load()
        {
            _LoadSubEntityList();
        }

        protected override void _Save()
        {
        }

        public override void ActivateSection()
        {
            // This section is activated before its children; deactivation below runs in the
            // reverse order.
            base.ActivateSection();
            foreach (EntitySectionBase section in _subSections)
                if (!section.IsSectionActivated)
                    section.ActivateSection();
        }

        public override void DeactivateSection()
        {
            foreach (EntitySectionBase section in _subSections)
                if (section.IsSectionActivated)
                    section.DeactivateSection();
            base.DeactivateSection();
        }

        protected override SectionBase _ShowSubEntity(EntityBase subEntity)
        {
            // Selects the entity in the subclass list first, then looks for a child that edits
            // that exact instance; it returns null when there is none.
            _SelectSubEntitiesInList(new List<EntityBase> { subEntity });
            foreach (EntitySectionBase section in _subSections)
                if (ReferenceEquals(section.EditingEntity, subEntity))
                    return section;
            return null;
        }

        /// <summary>
        /// Shows exactly the described sub-sections. Those already shown for the same type and entity stay
        /// as they are; the others are removed, the new ones created, docked and (with this section) activated.
        /// </summary>
        protected void _ChangeSubEntitiesAndSubSection(List<SubSectionDescriptor> descriptors)
        {
            List<EntitySectionBase> kept = new List<EntitySectionBase>();
            List<SubSectionDescriptor> toCreate = new List<SubSectionDescriptor>();
            foreach (SubSectionDescriptor descriptor in descriptors)
            {
                // Matching is by exact type and entity reference, and each existing child is
                // matched at most once; two descriptors for the same type and entity therefore
                // need two children.
                EntitySectionBase existing = _subSections.Find(s => !kept.Contains(s) && s.GetType() == descriptor.SectionType && ReferenceEquals(s.EditingEntity, descriptor.Entity));
                if (existing != null)
                    kept.Add(existing);
                else
                    toCreate.Add(descriptor);
            }
            // Example: children A(e1) and B(e2) with descriptors A(e1) and C(e3) keep A, dispose B
            // and create C. The collection is iterated over a copy because it is modified inside
            // the loop.
            foreach (EntitySectionBase old in _subSections.ToArray())
            {
                if (kept.Contains(old))
                    continue;
                _subSections.Remove(old);
                // Deactivated before it is detached and disposed, so its handlers are removed
                // while its controls still exist.
                if (old.IsSectionActivated)
                    old.DeactivateSection();
                if (old.Parent != null)
                    old.Parent.Controls.Remove(old);
                old.Dispose();
            }
            foreach (SubSectionDescriptor descriptor in toCreate)
            {
                Context context = SectionContext.NewSubContext("");
                context.Data[SUBENTITY] = descriptor.Entity;
                // SectionType needs a public constructor that takes the entity and then a Context,
                // or CreateInstance throws.
                EntitySectionBase section = (EntitySectionBase)Activator.CreateInstance(descriptor.SectionType, descriptor.Entity, context);
                // The descriptor's extra initialisation runs before the section is docked and
                // added.
                descriptor._RaiseAdditionalInitialization(section);
                Control parent = descriptor.ParentControl ?? this;
                switch (descriptor.SectionDockStyle)
                {
                    case SubSectionDescriptor.SectionDockStyleEnum.TopIndex0:
                        section.Dock = DockStyle.Top;
                        parent.Controls.Add(section);
                        parent.Controls.SetChildIndex(section, 0);
                        break;
                    case SubSectionDescriptor.SectionDockStyleEnum.Top:
                        section.Dock = DockStyle.Top;
                        parent.Controls.Add(section);
                        break;
                    case SubSectionDescriptor.SectionDockStyleEnum.Bottom:
                        section.Dock = DockStyle.Bottom;
                        parent.Controls.Add(section);
                        break;
                    default:
                        section.Dock = DockStyle.Fill;
                        parent.Controls.Add(section);
                        // Child index 0 is docked last, so the filled section takes the space left
                        // by the sections docked at the edges.
                        parent.Controls.SetChildIndex(section, 0);
                        break;
                }
                _subSections.Add(section);
                // A section that is not active leaves its new children inactive; ActivateSection
                // activates them later.
                if (IsSectionActivated)
                    section.ActivateSection();
            }
        }
    }
}
