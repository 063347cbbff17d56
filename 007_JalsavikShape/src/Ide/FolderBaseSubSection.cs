/*
 * Base panel for folder entities that hosts one nested component settings section instead of a
 * list of sub entities, so the list hooks do nothing. _Load builds that section through
 * _PrepareComponentSubsection and hooks its BeforeChangingFeatureList event. Before the features
 * change, the handler gathers direct subfolders and files that carry their own feature value. If
 * any are found and the dialog returns 0, it queues a command to restore them.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
	internal partial class FolderBaseSubSection : SubEntitiesSectionBase
	{
		// Constructors used by VSDesigner. No parameter may be added.
		public FolderBaseSubSection()
		{
			_EnsureDesignTime();
			InitializeComponent();
		}


		public FolderBaseSubSection(FolderEntityBase subEntity, Context context) : base(subEntity, "/reference/installation/files", context)
		{
			InitializeComponent();
		}


		private FolderEntityBase _entity { get { return (FolderEntityBase)_editingEntity; } }


		protected override void _Load()
		{
			base._Load();
			_PrepareComponentSubsection();
		}


		private void _PrepareComponentSubsection()
		{
			Log.CI();

			SubSectionDescriptor compSection = new SubSectionDescriptor(_entity, typeof(ComponentSettingsSection), this, SubSectionDescriptor.SectionDockStyleEnum.TopIndex0);
			// The descriptor only names the section type, so the event handler is attached in this
			// callback, which receives the section instance.
			compSection.AdditionalInitialization += (EntitySectionBase s) =>
			{
				ComponentSettingsSection tfSec = (ComponentSettingsSection)s;
				tfSec.BeforeChangingFeatureList += uxCompSettings_BeforeChangingFeatureList;
			};

			List<SubSectionDescriptor> configs = new List<SubSectionDescriptor>();
			configs.Add(compSection);

			_ChangeSubEntitiesAndSubSection(configs);
		}


		protected override void _LoadSubEntityList()
		{
			// nothing to do
		}


		protected override bool _SelectSubEntitiesInList(List<EntityBase> subEntitiesToSelect)
		{
			return true;
		}


		private bool uxCompSettings_BeforeChangingFeatureList()
		{
			List<ComponentEntity> overridenEntities = new List<ComponentEntity>();
			// Only immediate SubFolders and Files are checked, and only those whose
			// Features.OwnValue is non-null.
			foreach(FolderEntityBase f in _entity.SubFolders)
			{
				if(f.Features.OwnValue != null)
				{
					overridenEntities.Add(f);
				}
			}
			foreach(FileEntityBase f in _entity.Files)
			{
				if(f.Features.OwnValue != null)
				{
					overridenEntities.Add(f);
				}
			}
			if(overridenEntities.Count > 0)
			{
				if(RestoreComponentExtDataTaskDialog.ShowTaskDialog() == 0)
				{
					CommandController.AddCommandToList(new RestoreComponentExtDataCommand(
						_entity,
						overridenEntities,
						SectionContext.NewSubContext("RestoreCompExtData")));
				}
			}
			// Returns true in every case, whatever the dialog result and even when nothing was
			// gathered.
			return true;
		}
	}
}
