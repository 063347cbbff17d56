/*
 * Folder panel that edits the installed folder name in a localized text box and attaches
 * _OnValidated to it only while the section is active.
 */
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
	internal partial class FolderInstallSubSection : FolderBaseSubSection
	{
		public FolderInstallSubSection(FolderInstallEntity subEntity, Context context) : base(subEntity, context)
		{
			InitializeComponent();

		}


		public override void ActivateSection()
		{
			base.ActivateSection();
			uxFoldername.Validated += _OnValidated;
		}


		public override void DeactivateSection()
		{
			uxFoldername.Validated -= _OnValidated;
			base.DeactivateSection();
		}


		private FolderInstallEntity _entity { get { return (FolderInstallEntity)_editingEntity; } }


		protected override void _Load()
		{
			base._Load();

			// The panel header shows the folder's WixDirectoryId instead of a fixed title.
			uxFolderSettingsP.Text = ((FolderEntityBase)_editingEntity).WixDirectoryId;
			uxFoldername.SetLocBoxed(_entity.StaticFolderName.Value, _entity.StaticFolderName, _OnShapeTextBoxDeleteCurrentLanguage);
		}


		protected override void _Save()
		{
			// When CheckFolderRename rejects the text, the box is reset to the stored name and no
			// change is made.
			if(_entity.CheckFolderRename(uxFoldername.Text))
			{
				ChangeBoxedHelper.ChangeBoxed("Commands.Folders.Modify.Foldername", _entity.StaticFolderName, uxFoldername.Text, uxFoldername.Name);
			}
			else
			{
				uxFoldername.Text = _entity.StaticFolderName.Value;
			}
		}
	}
}
