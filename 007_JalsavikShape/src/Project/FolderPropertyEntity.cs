using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A folder whose path is a property: a built-in one (TARGETDIR, ProgramFilesFolder, ...) or a
	/// project property such as APPDIR. Its WiX Directory Id is the property name.
	/// </summary>
	internal class FolderPropertyEntity : FolderEntityBase {
		private Boxed<IProperty> _property;
		public Boxed<IProperty> Property { get { return _property; } }

		/// <summary>
		/// A given property wins over the saved one (FileSystemEntity always binds the root to
		/// TARGETDIR). A built-in property is saved by name, a project property as a reference.
		/// </summary>
		public FolderPropertyEntity(SerializationContext sc, EntityBase parent, IProperty property)
			: base(sc, parent) {
			// The root folder has no parent folder to announce it.
			if (parent is FileSystemEntity)
				sc.AnnounceReferenceableObject(sc, this);
			string implicitName = sc.Get<string>("_implicitProperty", null);
			if (property == null && implicitName != null)
				property = ProjectData.ParentProjectManager.PropertyManager.GetImplicitProperty(implicitName);
			_property = new Boxed<IProperty>("Property", property, this);
			if (property == null)
				sc.GetReference<PropertyEntity>("_property", r => _property.SetValue(r), () => { });
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			if (_property.Value is PropertyEntity)
				sc.AddReference("_property", _property.Value);
			else if (_property.Value != null)
				sc.Add("_implicitProperty", _property.Value.PropertyName);
		}

		public override string WixDirectoryId { get { return _property.Value == null ? null : _property.Value.PropertyName; } }
		protected override string _NameForComponentId { get { return WixDirectoryId; } }
		public override string ElementName { get { return WixDirectoryId; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_property);
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			referencesList.Add(_property.Value as PropertyEntity);
		}

		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			if (referencedEntity == _property.Value)
				return new ChangeBoxedValueCommand<IProperty>(_property, newReference as IProperty, "change folder property ref");
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}
	}
}
