using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Controls
{
	/// <summary>
	/// The modeless window of the ProgressDialogManager: one ProgressDialogElement per running task.
	/// Created, updated and closed on the manager's worker thread.
	/// </summary>
	public class ProgressDialog : Form
	{
		/// <summary>
		/// More tasks than this scroll instead of growing the window.
		/// </summary>
		private const int MAX_VISIBLE_ELEMENTS = 4;

		private FlowLayoutPanel uxElements;

		public ProgressDialog()
		{
			this.uxElements = new FlowLayoutPanel();
			this.uxElements.Dock = DockStyle.Fill;
			this.uxElements.FlowDirection = FlowDirection.TopDown;
			this.uxElements.WrapContents = false;
			this.uxElements.AutoScroll = true;
			this.Controls.Add(this.uxElements);

			// No caption: an empty text without control box leaves only the frame.
			this.Text = "";
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.ShowInTaskbar = false;
			this.KeyPreview = true;
			_UpdateSize();
		}

		internal void AddProgressDialogElement(ProgressTask task)
		{
			ProgressDialogElement element = new ProgressDialogElement();
			element.SetAssociatedTask(task);
			this.uxElements.Controls.Add(element);
			_UpdateSize();
		}

		/// <summary>
		/// Refreshes every element and removes those whose task has finished.
		/// </summary>
		public void UpdateAllElements()
		{
			List<ProgressDialogElement> finished = new List<ProgressDialogElement>();
			foreach (ProgressDialogElement element in this.uxElements.Controls)
			{
				if (element.UpdateElement())
					finished.Add(element);
			}
			foreach (ProgressDialogElement element in finished)
			{
				this.uxElements.Controls.Remove(element);
				element.Dispose();
			}
			if (finished.Count > 0)
				_UpdateSize();
		}

		/// <summary>
		/// ESC asks every listed task to cancel, as its Cancel button does.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				foreach (ProgressDialogElement element in this.uxElements.Controls)
					element.uxCancel_Click(this, EventArgs.Empty);
			}
			base.OnKeyDown(e);
		}

		private void _UpdateSize()
		{
			int width = 400, height = 0, count = 0;
			foreach (Control element in this.uxElements.Controls)
			{
				if (count++ < MAX_VISIBLE_ELEMENTS)
					height += element.Height + element.Margin.Vertical;
				width = element.Width + element.Margin.Horizontal;
			}
			if (count > MAX_VISIBLE_ELEMENTS)
				width += SystemInformation.VerticalScrollBarWidth;
			this.ClientSize = new Size(width, Math.Max(height, 82));
		}
	}
}
