/*
 * Takes a feature out of its parent's SubFeatures list and unlinks it; undo reinserts it at the
 * index recorded during execution and relinks it.
 */
using Jalsavik.Project;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Removes a feature (with its sub-features) from its parent; undo puts it back in place.
	/// </summary>
	internal class RemoveFeatureCommand : CommandBase {
		private FeatureEntity _feature;
		private FeatureEntity _parent;
		private int _position;

		public RemoveFeatureCommand(FeatureEntity feature, FeatureEntity parent, Context context)
			: base((string)new LocString("Commands.Features.Remove", feature.Title.Value), CommandStatus.Ready, CommandUndoable.Undoable, context) {
			_feature = feature;
			_parent = parent;
		}

		protected override void _DoExecute() {
			// The index is captured at execute time rather than in the constructor, so undo
			// restores the position the feature really had.
			_position = _parent.SubFeatures.IndexOf(_feature);
			_parent.SubFeatures.RemoveAt(_position);
			_feature.Linked = false;
			_parent.Touch();
		}

		protected override void _DoUndo() {
			_parent.SubFeatures.Insert(_position, _feature);
			_feature.Linked = true;
			_parent.Touch();
		}
	}
}
