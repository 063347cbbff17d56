/*
 * Removes one or more sub-entities from a parent and unlinks them, recording each one's position
 * when it is removed; undo reinserts them in reverse order and relinks them. All entities are
 * checked before any is removed, so nothing is removed if one is not a child.
 */
using System.Collections.Generic;
using Jalsavik.Project;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Removes sub-entities from a parent and unlinks them; undo puts each back at its old position.
	/// </summary>
	internal class RemoveSubEntityCommand<P, S> : CommandBase
		where P : EntityBase, ISubEntities
		where S : EntityBase
	{
		private P _parent;
		private List<S> _subEntities;
		private List<int> _positions = new List<int>();

		public RemoveSubEntityCommand(P parent, S subEntity, string description)
			: this(parent, new List<S> { subEntity }, description, null)
		{
		}

		public RemoveSubEntityCommand(P parent, S subEntity, string description, Context context)
			: this(parent, new List<S> { subEntity }, description, context)
		{
		}

		public RemoveSubEntityCommand(P parent, List<S> subEntities, string description, Context context)
			: base(description, CommandStatus.Ready, CommandUndoable.Undoable, context)
		{
			_parent = parent;
			// The list is copied, so later changes to the caller's list do not alter what execute
			// and undo act on.
			_subEntities = new List<S>(subEntities);
		}

		protected override void _DoExecute()
		{
			foreach (S subEntity in _subEntities)
			{
				if (!_parent.Contains(subEntity))
				{
					throw new ProgrammingException(string.Format("{0} is not a sub-entity of {1}.", subEntity.ElementFullName, _parent.ElementFullName));
				}
			}
			_positions.Clear();
			foreach (S subEntity in _subEntities)
			{
				// Each position is taken after the earlier removals: removing B then D from
				// [A,B,C,D] records 1 and 2, and undo inserts D at 2, then B at 1.
				_positions.Add(_parent.GetPositionOfSubEntity(subEntity));
				_parent.RemoveSubEntityAsBase(subEntity);
				subEntity.Linked = false;
			}
			_parent.Touch();
		}

		protected override void _DoUndo()
		{
			// Reverse order, so that each position is the one the entity had before its removal.
			for (int i = _subEntities.Count - 1; i >= 0; i--)
			{
				_parent.AddSubEntityAsBase(_subEntities[i], _positions[i]);
				_subEntities[i].Linked = true;
			}
			_parent.Touch();
		}
	}
}
