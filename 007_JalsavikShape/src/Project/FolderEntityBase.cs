using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A folder of the target file system (WiX &lt;Directory&gt;), holding sub-folders and file
	/// entities of any kind. Both are saved with their class name and rebuilt from it.
	/// </summary>
	internal abstract class FolderEntityBase : ComponentEntity, ISerializationContextAble, ISubEntities {
		private List<FolderEntityBase> _subFolders = new List<FolderEntityBase>();
		private List<FileEntityBase> _files = new List<FileEntityBase>();
		protected string _wixDirectoryId;

		public List<FolderEntityBase> SubFolders { get { return _subFolders; } }
		public List<FileEntityBase> Files { get { return _files; } }
		public virtual string WixDirectoryId { get { return _wixDirectoryId; } }

		public FolderEntityBase(SerializationContext sc, EntityBase parent)
			: base(sc, parent) {
			_wixDirectoryId = sc.Get<string>("_wixDirectoryId", null);
			foreach (SerializationContext fsc in sc.GetEnumerable<SerializationContext>("_subFolders")) {
				FolderEntityBase f = (FolderEntityBase)_CreateChild(fsc);
				_subFolders.Add(f);
				f.Linked = true;
				sc.AnnounceReferenceableObject(fsc, f);
			}
			foreach (SerializationContext fsc in sc.GetEnumerable<SerializationContext>("_files")) {
				FileEntityBase f = (FileEntityBase)_CreateChild(fsc);
				_files.Add(f);
				f.Linked = true;
				sc.AnnounceReferenceableObject(fsc, f);
			}
		}

		/// <summary>
		/// Uses the (context, folder) load constructor where a class has one, otherwise the
		/// (context, folder, seed) one with a null seed.
		/// </summary>
		private object _CreateChild(SerializationContext csc) {
			Type t = Type.GetType(csc.ClassType);
			if (t.GetConstructor(new Type[] { typeof(SerializationContext), typeof(FolderEntityBase) }) != null)
				return Activator.CreateInstance(t, csc, this);
			return Activator.CreateInstance(t, csc, this, null);
		}

		/// <summary>
		/// The file system this folder belongs to: the first FileSystemEntity up the parent chain.
		/// </summary>
		protected FileSystemEntity _FileSystem {
			get {
				EntityBase e = this;
				while (e != null && !(e is FileSystemEntity))
					e = e.ParentEntity;
				return (FileSystemEntity)e;
			}
		}

		public IEnumerable<EntityBase> SubEntitiesAsBase {
			get {
				foreach (FolderEntityBase f in _subFolders) yield return f;
				foreach (FileEntityBase f in _files) yield return f;
			}
		}

		public void AddSubEntityAsBase(EntityBase subEntityToAdd) {
			AddSubEntityAsBase(subEntityToAdd, -1);
		}

		/// <summary>
		/// Folders go to SubFolders, files to Files; the position counts within that list (-1 appends).
		/// </summary>
		public void AddSubEntityAsBase(EntityBase subEntityToAdd, int position) {
			if (subEntityToAdd is FolderEntityBase)
				_subFolders.Insert(position < 0 ? _subFolders.Count : position, (FolderEntityBase)subEntityToAdd);
			else
				_files.Insert(position < 0 ? _files.Count : position, (FileEntityBase)subEntityToAdd);
		}

		public void RemoveSubEntityAsBase(EntityBase subEntityToRemove) {
			if (subEntityToRemove is FolderEntityBase)
				_subFolders.Remove((FolderEntityBase)subEntityToRemove);
			else
				_files.Remove(subEntityToRemove as FileEntityBase);
		}

		public bool Contains(EntityBase searchE) {
			return _subFolders.Contains(searchE as FolderEntityBase) || _files.Contains(searchE as FileEntityBase);
		}

		public int GetPositionOfSubEntity(EntityBase subEntity) {
			return subEntity is FolderEntityBase ? _subFolders.IndexOf((FolderEntityBase)subEntity) : _files.IndexOf(subEntity as FileEntityBase);
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_wixDirectoryId", _wixDirectoryId);
			sc.Add("_subFolders", _subFolders);
			sc.Add("_files", _files);
		}

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.AddRange(_subFolders);
			list.AddRange(_files);
		}
	}
}
