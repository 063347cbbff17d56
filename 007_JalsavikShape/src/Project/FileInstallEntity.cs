/*
 * Installed file: the destination name is handled by the base class, and this class holds the
 * source path. Copies are built in two steps: a fresh entity under the new parent, then
 * CopyFieldsTo, which each level of the hierarchy extends with its own fields.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A file the setup installs: WiX &lt;Component&gt;&lt;File Id Source Name/&gt;.
	/// </summary>
	internal class FileInstallEntity : FileEntityBase {
		private Boxed<string> _sourceFilepath;
		public Boxed<string> SourceFilepath { get { return _sourceFilepath; } }

		public FileInstallEntity(SerializationContext sc, FolderEntityBase parent, string destinationFilename)
			: base(sc, parent, destinationFilename) {
			_sourceFilepath = new Boxed<string>("SourceFilepath", sc.Get("_sourceFilepath", ""), this);
			if (sc.IsEmpty)
				_CreateNewWixFileId();
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_sourceFilepath", _sourceFilepath.Value);
		}

		public override object CreateCopy(EntityBase newParentEntity) {
			// Built from an empty context, so the copy starts with defaults and its own new file
			// id; only the fields copied below are taken from this file.
			FileInstallEntity e = new FileInstallEntity(SerializationContext.Empty, (FolderEntityBase)newParentEntity, Filename.Value);
			CopyFieldsTo(e);
			return e;
		}

		public override void CopyFieldsTo(EntityBase destination) {
			base.CopyFieldsTo(destination);
			((FileInstallEntity)destination)._sourceFilepath.SetValue(_sourceFilepath.Value);
		}

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_sourceFilepath);
		}
	}
}
