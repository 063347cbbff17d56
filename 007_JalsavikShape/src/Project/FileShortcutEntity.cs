/*
 * Shortcut file entry: plain settings (arguments, description, hot key, show mode, advertised
 * flag) plus three references to other entities (icon, target, working directory). The references
 * are saved and loaded through the serialization context's reference mechanism and start as null
 * until resolved. They are kept apart from ElementSubElements and are reported through
 * ElementReferences, where CreateCommand_ChangeReference can retarget them. GetShortcutIconPreview
 * reads the target file's icon from disk for display.
 */
using System.Collections.Generic;
using System.Drawing;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A shortcut (WiX &lt;Shortcut&gt;) to an installed file or a folder. HotKey is WiX-encoded,
	/// 0 meaning none.
	/// </summary>
	internal class FileShortcutEntity : FileEntityBase {
		private Boxed<bool> _advertised;
		private Boxed<string> _arguments;
		private LocBoxed<string> _description;
		private Boxed<int> _hotKey;
		private Boxed<ImageResourceEntity> _icon;
		private Boxed<WixAET_Shortcut_Show_Enum> _showCmd;
		private Boxed<EntityBase> _targetFileOrFolder;
		private Boxed<FolderEntityBase> _workingDir;

		public Boxed<bool> Advertised { get { return _advertised; } }
		public Boxed<string> Arguments { get { return _arguments; } }
		public LocBoxed<string> Description { get { return _description; } }
		public Boxed<int> HotKey { get { return _hotKey; } }
		public Boxed<ImageResourceEntity> Icon { get { return _icon; } }
		public Boxed<WixAET_Shortcut_Show_Enum> ShowCmd { get { return _showCmd; } }
		public Boxed<EntityBase> TargetFileOrFolder { get { return _targetFileOrFolder; } }
		public Boxed<FolderEntityBase> WorkingDir { get { return _workingDir; } }

		public FileShortcutEntity(SerializationContext sc, FolderEntityBase parent, string destinationFilename)
			: base(sc, parent, destinationFilename) {
			_advertised = new Boxed<bool>("Advertised", sc.Get("_advertised", false), this);
			_arguments = new Boxed<string>("Arguments", sc.Get("_arguments", ""), this);
			_description = new LocBoxed<string>("Description", sc.GetSubContext<LocBoxed<string>>("_description"), "", this);
			// 0 means no hot key.
			_hotKey = new Boxed<int>("HotKey", sc.Get("_hotKey", 0), this);
			_showCmd = new Boxed<WixAET_Shortcut_Show_Enum>("ShowCmd", sc.Get("_showCmd", WixAET_Shortcut_Show_Enum.normal), this);
			// The reference boxes start empty; the GetReference callbacks below fill them once the
			// saved references are resolved.
			_icon = new Boxed<ImageResourceEntity>("Icon", null, this);
			_targetFileOrFolder = new Boxed<EntityBase>("TargetFileOrFolder", null, this);
			_workingDir = new Boxed<FolderEntityBase>("WorkingDir", null, this);
			sc.GetReference<ImageResourceEntity>("_icon", r => _icon.SetValue(r), () => { });
			sc.GetReference<EntityBase>("_targetFileOrFolder", r => _targetFileOrFolder.SetValue(r), () => { });
			sc.GetReference<FolderEntityBase>("_workingDir", r => _workingDir.SetValue(r), () => { });
			if (sc.IsEmpty)
				_CreateNewWixFileId();
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_advertised", _advertised.Value);
			sc.Add("_arguments", _arguments.Value);
			sc.Add("_description", _description);
			sc.Add("_hotKey", _hotKey.Value);
			sc.Add("_showCmd", _showCmd.Value);
			sc.AddReference("_icon", _icon.Value);
			sc.AddReference("_targetFileOrFolder", _targetFileOrFolder.Value);
			sc.AddReference("_workingDir", _workingDir.Value);
		}

		/// <summary>
		/// The icon Windows would show for the target file; null for a folder, a missing file or
		/// when the system cannot give one.
		/// </summary>
		public Image GetShortcutIconPreview() {
			FileInstallEntity target = _targetFileOrFolder.Value as FileInstallEntity;
			// A folder target fails the cast and yields null, as does a source path that does not
			// exist on disk.
			if (target == null || !System.IO.File.Exists(target.SourceFilepath.Value))
				return null;
			try {
				return System.Drawing.Icon.ExtractAssociatedIcon(target.SourceFilepath.Value).ToBitmap();
			} catch {
				return null;
			}
		}

		public override void ElementSubElements(List<IElement> list) {
			// Only the plain value boxes are listed; the three reference boxes are reported by
			// ElementReferences instead.
			base.ElementSubElements(list);
			list.Add(_advertised);
			list.Add(_arguments);
			list.Add(_description);
			list.Add(_hotKey);
			list.Add(_showCmd);
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			// Null references are added as well.
			referencesList.Add(_icon.Value);
			referencesList.Add(_targetFileOrFolder.Value);
			referencesList.Add(_workingDir.Value);
		}

		/// <summary>
		/// The boxes are checked in a fixed order (icon, target, working directory) and only the
		/// first match is changed. A new reference of the wrong type reaches the box as null
		/// through the "as" casts.
		/// </summary>
		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			if (referencedEntity == _icon.Value)
				return new ChangeBoxedValueCommand<ImageResourceEntity>(_icon, newReference as ImageResourceEntity, "change shortcut icon ref");
			if (referencedEntity == _targetFileOrFolder.Value)
				return new ChangeBoxedValueCommand<EntityBase>(_targetFileOrFolder, newReference, "change shortcut target ref");
			if (referencedEntity == _workingDir.Value)
				return new ChangeBoxedValueCommand<FolderEntityBase>(_workingDir, newReference as FolderEntityBase, "change shortcut workdir ref");
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}
	}
}
