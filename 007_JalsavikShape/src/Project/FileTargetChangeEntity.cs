using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A change to a file on the target: WiX &lt;RemoveFile On&gt; (install, uninstall or both) or
	/// &lt;CopyFile&gt; from SourceFilepath (Delete="yes" for a move).
	/// </summary>
	internal class FileTargetChangeEntity : FileEntityBase {
		public enum ActionType { RemoveFile, RemoveFileInstallOnly, RemoveFileUninstallOnly, CopyFile, MoveFile }

		private Boxed<ActionType> _action;
		private Boxed<string> _sourceFilepath;

		public Boxed<ActionType> Action { get { return _action; } }
		public Boxed<string> SourceFilepath { get { return _sourceFilepath; } }

		public FileTargetChangeEntity(SerializationContext sc, FolderEntityBase parent, string filename)
			: base(sc, parent, filename) {
			_action = new Boxed<ActionType>("Action", sc.Get("_action", ActionType.RemoveFile), this);
			_sourceFilepath = new Boxed<string>("SourceFilepath", sc.Get("_sourceFilepath", ""), this);
			if (sc.IsEmpty)
				_CreateNewWixFileId();
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_action", _action.Value);
			sc.Add("_sourceFilepath", _sourceFilepath.Value);
		}

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_action);
			list.Add(_sourceFilepath);
		}
	}
}
