/*
 * Undoable command that appends one or more sub-entities to a parent and links each of them. Undo
 * removes them last-first and unlinks them, and both directions touch the parent once at the end.
 */
using System.Collections.Generic;
using Jalsavik.Project;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Adds sub-entities to a parent (at the end, in the given order) and links them; undo removes them again.
	/// </summary>
	internal class AddSubEntityCommand<P, S> : CommandBase
		where P : EntityBase, ISubEntities
		where S : EntityBase
	{
		private P _parent;
		private List<S> _subEntities;

		public AddSubEntityCommand(P parent, S subEntity)
			: this(new List<S> { subEntity }, parent, "add " + typeof(S).Name, null)
		{
		}

		public AddSubEntityCommand(S subEntity, P parent, string description, Context context)
			: this(new List<S> { subEntity }, parent, description, context)
		{
		}

		public AddSubEntityCommand(List<S> subEntities, P parent, string description, Context context)
			: base(description, CommandStatus.Ready, CommandUndoable.Undoable, context)
		{
			_parent = parent;
			// The list is copied, so later changes to the caller's list do not affect execute or
			// undo.
			_subEntities = new List<S>(subEntities);
		}

		protected override void _DoExecute()
		{
			foreach (S subEntity in _subEntities)
			{
				_parent.AddSubEntityAsBase(subEntity);
				subEntity.Linked = true;
			}
			_parent.Touch();
		}

		protected override void _DoUndo()
		{
			// Walks backwards so the entities come off in the reverse of the order they were
			// added.
			for (int i = _subEntities.Count - 1; i >= 0; i--)
			{
				_parent.RemoveSubEntityAsBase(_subEntities[i]);
				_subEntities[i].Linked = false;
			}
			_parent.Touch();
		}
	}
}
