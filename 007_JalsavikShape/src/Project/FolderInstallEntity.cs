using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A folder created by the setup: WiX &lt;Directory Id Name&gt; with a localizable name.
	/// </summary>
	internal class FolderInstallEntity : FolderEntityBase {
		private LocBoxed<string> _staticFolderName;
		public LocBoxed<string> StaticFolderName { get { return _staticFolderName; } }

		/// <summary>
		/// A new folder gets its Directory Id from the file system's folder id manager.
		/// </summary>
		public FolderInstallEntity(SerializationContext sc, FolderEntityBase parent, string name)
			: base(sc, parent) {
			_staticFolderName = new LocBoxed<string>("StaticFolderName", sc.GetSubContext<LocBoxed<string>>("_staticFolderName"), "", this);
			if (sc.IsEmpty) {
				_staticFolderName.SetValue(LocBoxed<string>.DefaultLanguageKeyword, name);
				_wixDirectoryId = _FileSystem.FolderIDManager.GetNewId(LocalIDManagerBase.MakeLegalIdFromString(name), this);
				UpdateWixComponentId();
			}
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_staticFolderName", _staticFolderName);
		}

		/// <summary>
		/// A new name is accepted when it is non-empty, holds no character invalid in a folder name
		/// and no sibling folder is already called so (case-insensitive, as on Windows).
		/// </summary>
		public bool CheckFolderRename(string newName) {
			if (string.IsNullOrEmpty(newName) || newName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
				return false;
			foreach (FolderEntityBase f in ((FolderEntityBase)ParentEntity).SubFolders)
				if (f != this && f is FolderInstallEntity && string.Equals(((FolderInstallEntity)f)._staticFolderName.Value, newName, System.StringComparison.OrdinalIgnoreCase))
					return false;
			return true;
		}

		protected override string _NameForComponentId { get { return _staticFolderName.Value; } }
		public override string ElementName { get { return _staticFolderName.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_staticFolderName);
		}
	}
}
