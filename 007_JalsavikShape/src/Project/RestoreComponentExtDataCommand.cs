using System.Collections.Generic;
using Jalsavik.Project;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Drops the own feature lists of the given sub-folders and files of a folder, so that they
	/// inherit the folder's again; undo gives them back.
	/// </summary>
	internal class RestoreComponentExtDataCommand : CommandBase {
		private FolderEntityBase _folder;
		private List<ComponentEntity> _components;
		private List<List<FeatureEntity>> _ownValues;

		public RestoreComponentExtDataCommand(FolderEntityBase folder, List<ComponentEntity> overriddenComponents, Context context)
			: base((string)new LocString("Commands.Components.RestoreFeatures", folder.DisplayName), CommandStatus.Ready, CommandUndoable.Undoable, context) {
			_folder = folder;
			_components = overriddenComponents;
		}

		protected override void _DoExecute() {
			_ownValues = new List<List<FeatureEntity>>();
			foreach (ComponentEntity c in _components) {
				_ownValues.Add(c.Features.OwnValue);
				c.Features.SetValue(null);
			}
			_folder.Touch();
		}

		protected override void _DoUndo() {
			for (int i = 0; i < _components.Count; i++)
				_components[i].Features.SetValue(_ownValues[i]);
			_folder.Touch();
		}
	}
}
