/*
 * Represents a URL shortcut placed in a folder, storing its URL beside the file fields of
 * FileEntityBase. A shortcut built from an empty context gets a fresh file id. Copies are built
 * through the full constructor, then CopyFieldsTo brings the field values across.
 */
namespace Jalsavik.Shape.Project {
	internal class InternetShortcutEntity : FileEntityBase {
		private Boxed<string> _url;
		public Boxed<string> Url { get { return _url; } }

		public InternetShortcutEntity(SerializationContext sc, FolderEntityBase parentFolderEntity)
			: this(sc, parentFolderEntity, null, null) {
			// The check runs only after the chained constructor has built the entity with a null
			// filename and URL. That is meaningful only when a loaded context supplies the values.
			if (sc.Mode != SerializationContextMode.Load)
				throw new ProgrammingException("Use this constructor only when loading.");
		}

		public InternetShortcutEntity(SerializationContext sc, FolderEntityBase parentFolderEntity, string destinationFilename, string url)
			: base(sc, parentFolderEntity, destinationFilename) {
			Log.CI();
			_url = new Boxed<string>("Url", sc.Get("_url", url), this);
			if (sc.IsEmpty)
				_CreateNewWixFileId();
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_url", _url.Value);
		}

		public override object CreateCopy(EntityBase newParentEntity) {
			// The copy is built from an empty context with this entity's filename and URL, then
			// CopyFieldsTo copies the remaining fields. newParentEntity must be a FolderEntityBase
			// or the cast throws InvalidCastException.
			var entity = new InternetShortcutEntity(SerializationContext.Empty, (FolderEntityBase)newParentEntity, Filename.Value, Url.Value);
			CopyFieldsTo(entity);
			return entity;
		}

		public override void CopyFieldsTo(EntityBase destination) {
			base.CopyFieldsTo(destination);
			InternetShortcutEntity entity = (InternetShortcutEntity)destination;
			entity._url.SetValue(_url.Value);
		}

		public override void ElementSubElements(System.Collections.Generic.List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(Url);
		}
	}
}
