/*
 * Set of files collected from a source folder at build time, filtered by the file name. The
 * folder, the subfolder flag and the clash rule are read with defaults and saved under the same
 * keys. Only a new entity (empty context) gets a new WiX file id.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A set of files harvested at build time from DynamicSourceFolder. Filename is the filter
	/// ("*.*" by default); ResolveType true overwrites clashing files, false keeps them.
	/// </summary>
	internal class FileDynamicEntity : FileEntityBase {
		private Boxed<string> _dynamicSourceFolder;
		private Boxed<bool> _includeSubFolders;
		private Boxed<bool> _resolveType;

		public Boxed<string> DynamicSourceFolder { get { return _dynamicSourceFolder; } }
		public Boxed<bool> IncludeSubFolders { get { return _includeSubFolders; } }
		public Boxed<bool> ResolveType { get { return _resolveType; } }

		public FileDynamicEntity(SerializationContext sc, FolderEntityBase parent, string filter)
			: base(sc, parent, filter ?? "*.*") {
			_dynamicSourceFolder = new Boxed<string>("DynamicSourceFolder", sc.Get("_dynamicSourceFolder", ""), this);
			// Defaults for a new entity: no folder, subfolders included and clashing files kept.
			_includeSubFolders = new Boxed<bool>("IncludeSubFolders", sc.Get("_includeSubFolders", true), this);
			_resolveType = new Boxed<bool>("ResolveType", sc.Get("_resolveType", false), this);
			if (sc.IsEmpty)
				_CreateNewWixFileId();
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_dynamicSourceFolder", _dynamicSourceFolder.Value);
			sc.Add("_includeSubFolders", _includeSubFolders.Value);
			sc.Add("_resolveType", _resolveType.Value);
		}

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_dynamicSourceFolder);
			list.Add(_includeSubFolders);
			list.Add(_resolveType);
		}
	}
}
