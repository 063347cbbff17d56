/*
 * Models one file type with its description, icon, open behaviour and list of extensions. Loading
 * reads scalar fields, localizable strings, an icon reference and the saved extensions from one
 * SerializationContext, and Save writes them back under the same keys. The icon is a reference
 * rather than a child. It is listed by ElementReferences instead of ElementSubElements and can be
 * retargeted through CreateCommand_ChangeReference.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A file type: WiX &lt;ProgId Id Description Icon IconIndex NoOpen&gt; with at least one
	/// &lt;Extension&gt;. A new ProgId starts with one extension.
	/// </summary>
	internal class ProgIdEntity : ComponentEntity, ISerializationContextAble {
		private Boxed<string> _progId;
		private LocBoxed<string> _description;
		private Boxed<FileInstallEntity> _icon;
		private Boxed<int> _iconIndex;
		private Boxed<bool> _noOpen;
		private LocBoxed<string> _noOpenMessage;
		private List<ExtensionEntity> _extensions = new List<ExtensionEntity>();

		public Boxed<string> ProgId { get { return _progId; } }
		public LocBoxed<string> Description { get { return _description; } }
		public Boxed<FileInstallEntity> Icon { get { return _icon; } }
		public Boxed<int> IconIndex { get { return _iconIndex; } }
		public Boxed<bool> NoOpen { get { return _noOpen; } }
		public LocBoxed<string> NoOpenMessage { get { return _noOpenMessage; } }
		public List<ExtensionEntity> Extensions { get { return _extensions; } }

		public ProgIdEntity(SerializationContext sc, FileExtensionsEntity parent, string progId)
			: base(sc, parent) {
			// progId is only the default; a saved context overrides it, as it does for the other
			// fields.
			_progId = new Boxed<string>("ProgId", sc.Get("_progId", progId), this);
			_description = new LocBoxed<string>("Description", sc.GetSubContext<LocBoxed<string>>("_description"), "", this);
			_iconIndex = new Boxed<int>("IconIndex", sc.Get("_iconIndex", 0), this);
			_noOpen = new Boxed<bool>("NoOpen", sc.Get("_noOpen", false), this);
			_noOpenMessage = new LocBoxed<string>("NoOpenMessage", sc.GetSubContext<LocBoxed<string>>("_noOpenMessage"), "", this);
			// GetReference takes a setter instead of returning a value, so the box is filled only
			// when the reference resolves; otherwise the empty callback leaves it null.
			_icon = new Boxed<FileInstallEntity>("Icon", null, this);
			sc.GetReference<FileInstallEntity>("_icon", r => _icon.SetValue(r), () => { });
			// Each saved extension is rebuilt with this ProgId as parent and a null name, so its
			// stored fields decide its values. It is marked Linked only once it is in the list.
			foreach (SerializationContext esc in sc.GetEnumerable<SerializationContext>("_extensions")) {
				ExtensionEntity e = new ExtensionEntity(esc, this, null);
				_extensions.Add(e);
				e.Linked = true;
			}
			// Only a brand-new ProgId, built from an empty context, gets a default extension named
			// "new" and a freshly computed component id. A loaded one keeps the extensions that
			// were saved.
			if (sc.IsEmpty) {
				ExtensionEntity e = new ExtensionEntity(SerializationContext.Empty, this, "new");
				_extensions.Add(e);
				e.Linked = true;
				UpdateWixComponentId();
			}
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_progId", _progId.Value);
			sc.Add("_description", _description);
			sc.AddReference("_icon", _icon.Value);
			sc.Add("_iconIndex", _iconIndex.Value);
			sc.Add("_noOpen", _noOpen.Value);
			sc.Add("_noOpenMessage", _noOpenMessage);
			sc.Add("_extensions", _extensions);
		}

		protected override string _NameForComponentId { get { return _progId.Value; } }
		public override string ElementName { get { return _progId.Value; } }
		public override string DisplayName { get { return _progId.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_progId);
			list.Add(_description);
			list.Add(_iconIndex);
			list.Add(_noOpen);
			list.Add(_noOpenMessage);
			list.AddRange(_extensions);
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			referencesList.Add(_icon.Value);
		}

		/// <summary>
		/// The icon is the only reference held here; any other referenced entity is passed on to
		/// the base class.
		/// </summary>
		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			if (referencedEntity == _icon.Value)
				return new ChangeBoxedValueCommand<FileInstallEntity>(_icon, newReference as FileInstallEntity, "change progid icon ref");
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}
	}
}
