/*
 * Folder panel that binds a folder to a property picked from a combo box initialised with only the
 * Folders category, and shows what that property resolves to. For a PropertyEntity, resolving runs
 * through ResolveProperty_ThreadStart, which gets this section as IUpdateResolveProperty.
 * UpdateResolvedValue_OtherThread then moves the update onto the UI thread.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
	internal partial class FolderPropertySubSection : FolderBaseSubSection, IUpdateResolveProperty
	{
		public FolderPropertySubSection(FolderPropertyEntity subEntity, Context context) : base(subEntity, context)
		{
			InitializeComponent();

			List<ImplicitProperty.Categories> cats = new List<ImplicitProperty.Categories>();
			cats.Add(ImplicitProperty.Categories.Folders);
			uxProperty.Init(subEntity.ProjectData.Properties, null, false, cats, false);
		}


		public override void ActivateSection()
		{
			base.ActivateSection();
			uxProperty.ListItemSelectionCommited += _OnValidated;
		}

		public override void DeactivateSection()
		{
			uxProperty.ListItemSelectionCommited -= _OnValidated;
			base.DeactivateSection();
		}


		private FolderPropertyEntity _entity { get { return (FolderPropertyEntity)_editingEntity; } }
		

		protected override void _Load()
		{
			base._Load();

			// For a PropertyEntity this text stays until the resolve callback sets the value,
			// while the other branches overwrite it at once.
			uxResolved.Text = "Resolving property...";

			uxProperty.SelectedTag = _entity.Property.Value;
			if(_entity.Property.Value is PropertyEntity)
			{
				((PropertyEntity)_entity.Property.Value).ResolveProperty_ThreadStart(this);
			}
			else if(_entity.Property.Value is ImplicitProperty)
			{
				uxResolved.Text = _entity.Property.Value.GetResolvedPropertyValue();
			}
			else
			{
				uxResolved.Text = "Please select a property.";
			}
		}


		protected override void _Save()
		{
			ChangeBoxedHelper.ChangeBoxed("Commands.Folders.Modify.Foldername", _entity.Property, uxProperty.SelectedTag as IProperty, SectionContext.NewSubContext(uxProperty.Name));
		}


		public void UpdateResolvedValue_OtherThread()
		{
			// Controls may only be changed on the thread that created them, so a call from the
			// resolve thread goes through Invoke, which blocks until _UpdateResolvedValue
			// finishes.
			if(InvokeRequired)
			{
				Invoke(new VoidHandler(_UpdateResolvedValue));
			}
			else
			{
				_UpdateResolvedValue();
			}
		}


		private void _UpdateResolvedValue()
		{
			// Reads the entity's current property rather than a passed result, and clears the box
			// when no property is set.
			if(_entity.Property.Value != null)
			{
				uxResolved.Text = _entity.Property.Value.GetResolvedPropertyValue();
			}
			else
			{
				uxResolved.Text = "";
			}
		}
	}
}
