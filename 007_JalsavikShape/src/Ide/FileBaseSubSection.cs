using System.Collections.Generic;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Base of the editors of a file entry: the component settings of the file above the file's own settings.</summary>
    internal class FileBaseSubSection : SubEntitiesSectionBase
    {
        /// <summary>Whether the component settings allow editing the component GUID.</summary>
        protected bool _enableGuidEdit = true;

        public FileBaseSubSection(FileEntityBase entity, Context context)
            : base(entity, "/reference/installation/files", context)
        {
        }

        protected override void _Load()
        {
            base._Load();
            _PrepareComponentSubsection(_editingEntity);
        }

        /// <summary>Shows the component settings of the given entity (none for null).</summary>
        protected virtual void _PrepareComponentSubsection(EntityBase entity)
        {
            List<SubSectionDescriptor> descriptors = new List<SubSectionDescriptor>();
            if (entity != null)
            {
                SubSectionDescriptor descriptor = new SubSectionDescriptor(entity, typeof(ComponentSettingsSection), this, SubSectionDescriptor.SectionDockStyleEnum.TopIndex0);
                descriptor.AdditionalInitialization += s => ((ComponentSettingsSection)s).EnableGuidEdit = _enableGuidEdit;
                descriptors.Add(descriptor);
            }
            _ChangeSubEntitiesAndSubSection(descriptors);
        }

        protected override void _LoadSubEntityList()
        {
        }

        protected override bool _SelectSubEntitiesInList(List<EntityBase> subEntitiesToSelect)
        {
            return true;
        }
    }
}
