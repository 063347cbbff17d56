/*
 * Folder that the setup removes, with a localized folder name and the moment of removal. Defaults
 * to removal on uninstall. A new entity (empty context) gets a directory id from the file system's
 * folder ID manager, with "RemoveFolder" as the proposal, and a component id taken from the folder
 * name.
 */
using System.Collections.Generic;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A folder the setup removes: WiX &lt;RemoveFolder Directory On&gt;.
	/// </summary>
	internal class FolderRemoveEntity : FolderEntityBase {
		private LocBoxed<string> _removeFoldername;
		private Boxed<WixAET_RemoveFolder_On_Enum> _removeFolderOn;

		public LocBoxed<string> RemoveFoldername { get { return _removeFoldername; } }
		public Boxed<WixAET_RemoveFolder_On_Enum> RemoveFolderOn { get { return _removeFolderOn; } }

		public FolderRemoveEntity(SerializationContext sc, FolderEntityBase parent)
			: base(sc, parent) {
			_removeFoldername = new LocBoxed<string>("RemoveFoldername", sc.GetSubContext<LocBoxed<string>>("_removeFoldername"), "", this);
			_removeFolderOn = new Boxed<WixAET_RemoveFolder_On_Enum>("RemoveFolderOn", sc.Get("_removeFolderOn", WixAET_RemoveFolder_On_Enum.uninstall), this);
			if (sc.IsEmpty) {
				// Only a new entity gets an id; loaded entities keep the one the base class
				// restored.
				_wixDirectoryId = _FileSystem.FolderIDManager.GetNewId("RemoveFolder", this);
				UpdateWixComponentId();
			}
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			// The LocBoxed is saved whole so that the names in all languages are kept.
			sc.Add("_removeFoldername", _removeFoldername);
			sc.Add("_removeFolderOn", _removeFolderOn.Value);
		}

		/// <summary>
		/// The component id and element name follow the folder name in the current language.
		/// </summary>
		protected override string _NameForComponentId { get { return _removeFoldername.Value; } }
		public override string ElementName { get { return _removeFoldername.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_removeFoldername);
			list.Add(_removeFolderOn);
		}
	}
}
