/*
 * Undoable command that adds a feature under a parent; undo reverses the steps in the opposite
 * order.
 */
using Jalsavik.Project;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Inserts a new feature into a parent's SubFeatures at a position (Count appends).
	/// </summary>
	internal class AddFeatureCommand : CommandBase {
		private FeatureEntity _newFeature;
		private FeatureEntity _parent;
		private int _position;

		public AddFeatureCommand(FeatureEntity newFeature, FeatureEntity parent, int position, Context context)
			: base((string)new LocString("Commands.Features.Add", newFeature.Title.Value), CommandStatus.Ready, CommandUndoable.Undoable, context) {
			_newFeature = newFeature;
			_parent = parent;
			_position = position;
		}

		protected override void _DoExecute() {
			// Insert throws if _position is negative or greater than the parent's SubFeatures
			// count.
			_parent.SubFeatures.Insert(_position, _newFeature);
			_newFeature._SetParentEntity(_parent);
			_newFeature.Linked = true;
			_parent.Touch();
		}

		protected override void _DoUndo() {
			// Unlinks the feature before taking it out of the parent; its parent entity is not
			// reset.
			_newFeature.Linked = false;
			_parent.SubFeatures.Remove(_newFeature);
			_parent.Touch();
		}
	}
}
