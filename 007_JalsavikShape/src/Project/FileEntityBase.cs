using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Anything placed in a target folder under a file name: installed and dynamic files,
	/// shortcuts, internet shortcuts and remove/copy/move actions. Each is a component.
	/// </summary>
	internal abstract class FileEntityBase : ComponentEntity, ISerializationContextAble {
		private Boxed<string> _filename;
		private string _wixFileId;

		public Boxed<string> Filename { get { return _filename; } }
		public string WixFileId { get { return _wixFileId; } }

		public FileEntityBase(SerializationContext sc, FolderEntityBase parent, string destinationFilename)
			: base(sc, parent) {
			_filename = new Boxed<string>("Filename", sc.Get("_filename", destinationFilename), this);
			_wixFileId = sc.Get<string>("_wixFileId", null);
			if (sc.IsEmpty)
				UpdateWixComponentId();
		}

		/// <summary>
		/// Gives this entity a File Id unique in the project, built from its file name.
		/// </summary>
		protected void _CreateNewWixFileId() {
			EntityBase e = ParentEntity;
			while (e != null && !(e is FileSystemEntity))
				e = e.ParentEntity;
			_wixFileId = ((FileSystemEntity)e).FileIdManager.GetNewId(LocalIDManagerBase.MakeLegalIdFromString(_filename.Value ?? "File"), this);
		}

		/// <summary>
		/// A new name is accepted when it is non-empty, holds no character invalid in a file name
		/// and no other file of the folder has it (case-insensitive).
		/// </summary>
		public bool CheckFileRename(string newName) {
			if (string.IsNullOrEmpty(newName) || newName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
				return false;
			foreach (FileEntityBase f in ((FolderEntityBase)ParentEntity).Files)
				if (f != this && string.Equals(f._filename.Value, newName, StringComparison.OrdinalIgnoreCase))
					return false;
			return true;
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_filename", _filename.Value);
			sc.Add("_wixFileId", _wixFileId);
		}

		public override void CopyFieldsTo(EntityBase destination) {
			base.CopyFieldsTo(destination);
			((FileEntityBase)destination)._filename.SetValue(_filename.Value);
		}

		public override Jalsavik.Project.CommandBase CreateCommand_RemoveThisEntity(EntityBase referencedEntity) {
			return new RemoveSubEntityCommand<FolderEntityBase, FileEntityBase>((FolderEntityBase)ParentEntity, this, "subcmd: remove this");
		}

		protected override string _NameForComponentId { get { return _filename.Value; } }
		public override string ElementName { get { return _filename.Value; } }
		public override string DisplayName { get { return _filename.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_filename);
		}
	}
}
