/*
 * Edits a folder-removal entity: on load it maps the entity's removal timing to a three-item
 * drop-down and its localized folder name to a text box, and on save it writes both back through
 * named change commands. While the section is active, validation of either control goes to the
 * inherited _OnValidated handler.
 */
#region

using Jalsavik.Shape.Project;
using Jalsavik.Shape.WixBase;

#endregion

namespace Jalsavik.Shape.Ide
{
	partial class FolderRemoveSubSection : FolderBaseSubSection
	{
		public FolderRemoveSubSection( FolderRemoveEntity entity, Context context )
			: base( entity, context )
		{
			InitializeComponent();
		}


		public override void ActivateSection()
		{
			base.ActivateSection();

			// DeactivateSection can remove these with new delegate instances because delegates
			// compare equal by target and method.
			this.uxRemoveOn.Validated += new System.EventHandler( this._OnValidated );
			this.uxFoldername.Validated += new System.EventHandler( this._OnValidated );
		}
		public override void DeactivateSection()
		{
			this.uxRemoveOn.Validated -= new System.EventHandler( this._OnValidated );
			this.uxFoldername.Validated -= new System.EventHandler( this._OnValidated );

			base.DeactivateSection();
		}


		FolderRemoveEntity _entity { get { return ((FolderRemoveEntity)_editingEntity); } }


		protected override void _Load()
		{
			base._Load();

			// Indices follow the designer's item order: 0 both, 1 install, 2 uninstall; any other
			// value leaves the selection as it was.
			switch( _entity.RemoveFolderOn.Value )
			{
			case WixAET_RemoveFolder_On_Enum.both:
				this.uxRemoveOn.SelectedIndex = 0;
				break;
			case WixAET_RemoveFolder_On_Enum.install:
				this.uxRemoveOn.SelectedIndex = 1;
				break;
			case WixAET_RemoveFolder_On_Enum.uninstall:
				this.uxRemoveOn.SelectedIndex = 2;
				break;
			}
			this.uxFoldername.SetLocBoxed( _entity.RemoveFoldername.Value, _entity.RemoveFoldername, this._OnShapeTextBoxDeleteCurrentLanguage );
		}
		protected override void _Save()
		{
			var removeFolderOn = WixAET_RemoveFolder_On_Enum.both;
			// Index -1 (nothing selected) falls to default and saves as both.
			switch( this.uxRemoveOn.SelectedIndex )
			{
			case 1:
				removeFolderOn = WixAET_RemoveFolder_On_Enum.install;
				break;
			case 2:
				removeFolderOn = WixAET_RemoveFolder_On_Enum.uninstall;
				break;
			default:
				removeFolderOn = WixAET_RemoveFolder_On_Enum.both;
				break;
			}
			ChangeBoxedHelper.ChangeBoxed( "Commands.Folders.Modify.RemoveOn", _entity.RemoveFolderOn, removeFolderOn, (Context)this.uxRemoveOn.Name );

			ChangeBoxedHelper.ChangeBoxed( "Commands.Folders.Modify.Foldername", _entity.RemoveFoldername, this.uxFoldername.Text, (Context)this.uxFoldername.Name );
		}
	}
}
