/*
 * A status strip that keeps one spring label as a divider and places groups of items to its left
 * or right, or at either outer end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalsavik.Controls {
	public class StatusBar : StatusStrip {
		public enum Position {
			LeftOuter,
			LeftInner,
			RightInner,
			RightOuter,
			Beginning = LeftOuter
		}

		private ToolStripStatusLabel _springItem;
		private List<StatusBarGroup> _groupList;

		public StatusBar() {
			this.DoubleBuffered = true;
			_groupList = new List<StatusBarGroup>();
			_springItem = new ToolStripStatusLabel("");
			_springItem.Spring = true;
			Items.Add(_springItem);
		}

		public void Add(StatusBarGroup statusBarGroup, Position position) {
			_groupList.Add(statusBarGroup);
			int index = 0;
			switch (position) {
			case Position.LeftOuter:
				index = 0;
				break;
			case Position.LeftInner:
				index = Items.IndexOf(_springItem);
				break;
			case Position.RightInner:
				index = Items.IndexOf(_springItem) + 1;
				break;
			case Position.RightOuter:
				index = Items.Count;
				break;
			default:
				throw new ProgrammingException("unknown Position");
			}
			// Inserting in order from the chosen index keeps a group contiguous; a LeftInner group
			// lands just before the spring, after earlier LeftInner groups, and a RightInner group
			// just after it, ahead of earlier ones.
			foreach (ToolStripItem item in statusBarGroup.AllItems) {
				Items.Insert(index++, item);
			}
		}

		public void Remove(StatusBarGroup statusBarGroup) {
			foreach (ToolStripItem item in statusBarGroup.AllItems) {
				Items.Remove(item);
			}
		}
	}
}
