/*
 * Reorders an entity's list in place as an undoable command. Execute replaces the list's contents
 * with a given order, and undo restores the previous order.
 */
using System;
using System.Collections.Generic;
using Jalsavik.Project;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Reorders the items in a list of sub entities
	/// </summary>
	/// <typeparam name="SubEntityType">Where SubEntityType must implement EntityBase</typeparam>
	internal class OrderListCommand<SubEntityType> : CommandBase where SubEntityType : EntityBase
	{
		private List<SubEntityType> _listToReorder;
		private List<SubEntityType> _newOrder;
		private List<SubEntityType> _oldOrder;
		private EntityBase _entityToTouch;

		public OrderListCommand(EntityBase entityToTouch, List<SubEntityType> listToReorder, List<SubEntityType> newOrder, String description, Context context)
			: base(description, CommandStatus.Hidden, CommandUndoable.Undoable, context)
		{
			Log.Debug("Creating OrderListCommand");
			this._entityToTouch = entityToTouch;
			this._listToReorder = listToReorder;
			this._newOrder = newOrder;
			// The new order must hold the same number of items and contain every original item;
			// otherwise construction throws.
			if (listToReorder.Count != newOrder.Count) throw new ProgrammingException("New list order has different number of list items than original list");
			foreach (SubEntityType child in listToReorder)
			{
				if (!newOrder.Contains(child)) throw new ProgrammingException("New list order has list items that are not in original list");
			}
		}

		protected override void _DoExecute()
		{
			// The old order is captured at each execution, not at construction, so undo restores
			// the list exactly as it was just before.
			this._oldOrder = new List<SubEntityType>();
			foreach(SubEntityType child in this._listToReorder)
			{
				this._oldOrder.Add(child);
			}
			// The list is cleared and refilled rather than replaced, so the owning entity keeps
			// the same list object.
			this._listToReorder.Clear();
			foreach (SubEntityType child in this._newOrder)
			{
				this._listToReorder.Add(child);
			}
			this._entityToTouch.Touch();
		}

		protected override void _DoUndo()
		{
			this._listToReorder.Clear();
			foreach (SubEntityType child in this._oldOrder)
			{
				this._listToReorder.Add(child);
			}
			this._entityToTouch.Touch();
		}
	}
}
