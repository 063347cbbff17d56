using System;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>One sub-section that a <see cref="SubEntitiesSectionBase"/> stacks into a control: which section type, for which entity, docked how.</summary>
    internal class SubSectionDescriptor
    {
        public enum SectionDockStyleEnum
        {
            /// <summary>Docked at the top, above what is docked at the top already (child index 0).</summary>
            TopIndex0,
            Top,
            Bottom,
            Fill
        }

        public delegate void AdditionalInitializationHandler(EntitySectionBase section);

        /// <summary>Raised once the section is created, before it is docked and activated.</summary>
        public event AdditionalInitializationHandler AdditionalInitialization;

        private readonly EntityBase _entity;
        private readonly Type _sectionType;
        private readonly Control _parentControl;
        private readonly SectionDockStyleEnum _dockStyle;

        public SubSectionDescriptor(EntityBase entity, Type sectionType, Control parentControl, SectionDockStyleEnum dockStyle)
        {
            if (entity == null) throw new ProgrammingException(new ArgumentNullException("entity"));
            if (sectionType == null || !typeof(EntitySectionBase).IsAssignableFrom(sectionType))
                throw new ProgrammingException(new ArgumentException("not an entity section type", "sectionType"));
            _entity = entity;
            _sectionType = sectionType;
            _parentControl = parentControl;
            _dockStyle = dockStyle;
        }

        public EntityBase Entity { get { return _entity; } }
        public Type SectionType { get { return _sectionType; } }
        public Control ParentControl { get { return _parentControl; } }
        public SectionDockStyleEnum SectionDockStyle { get { return _dockStyle; } }

        internal void _RaiseAdditionalInitialization(EntitySectionBase section)
        {
            if (AdditionalInitialization != null)
                AdditionalInitialization(section);
        }
    }
}
