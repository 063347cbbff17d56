using Jalsavik.Project;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Moves a feature under a new parent. The position is an index in the new parent's list
	/// before the move, so moving [A,B,C]'s A to position 2 of the same parent gives B,A,C.
	/// </summary>
	internal class MoveFeatureCommand : CommandBase {
		private FeatureEntity _feature;
		private FeatureEntity _newParent;
		private int _position;
		private FeatureEntity _oldParent;
		private int _oldPosition;

		public MoveFeatureCommand(FeatureEntity feature, FeatureEntity newParent, int position, Context context)
			: base((string)new LocString("Commands.Features.Move", feature.Title.Value), CommandStatus.Ready, CommandUndoable.Undoable, context) {
			_feature = feature;
			_newParent = newParent;
			_position = position;
		}

		protected override void _DoExecute() {
			_oldParent = (FeatureEntity)_feature.ParentEntity;
			_oldPosition = _oldParent.SubFeatures.IndexOf(_feature);
			_oldParent.SubFeatures.RemoveAt(_oldPosition);
			int pos = (_oldParent == _newParent && _oldPosition < _position) ? _position - 1 : _position;
			_newParent.SubFeatures.Insert(pos, _feature);
			_feature._SetParentEntity(_newParent);
			_oldParent.Touch();
			_newParent.Touch();
		}

		protected override void _DoUndo() {
			_newParent.SubFeatures.Remove(_feature);
			_oldParent.SubFeatures.Insert(_oldPosition, _feature);
			_feature._SetParentEntity(_oldParent);
			_newParent.Touch();
			_oldParent.Touch();
		}
	}
}
