/*
 * Hosts a registry browser in a popup with a bottom size grip. When the user releases a mouse
 * button or key in the browser's list, any selected registry data goes to
 * SelectedRegistryDataHasChanged subscribers, and then the popup closes.
 */
using System;
using System.Collections.Generic;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
	class LocalRegistryPopup : PopupWindowBase
	{
		/// <summary>Delegate of SelectedRegistryDataHasChanged event</summary>
		public delegate void SelectedRegistryDataHasChangedHandler(List<RegistryDataItem> selection);
		private SelectedRegistryDataHasChangedHandler _selectedRegistryDataHasChanged;

		private System.ComponentModel.IContainer components;
		private FormBottomSizeGrip vSizeGrip1;
		public LocalRegistryBrowser uxBrowser;

		public LocalRegistryPopup()
		{
			InitializeComponent();

			// In the designer the browser wiring is skipped and the popup stays as laid out.
			if (DesignTime.InDesignTime)
			{
				return;
			}

			// Single selection limits the user to one list row per pick.
			uxBrowser.ListView.MultiSelect = false;
			uxBrowser.ListView.UserMouseKeyUp += new ListViewEx.UserMouseKeyUpHandler(ListView_UserMouseKeyUp);
		}

		private void ListView_UserMouseKeyUp(ListViewEx sender)
		{
			// An empty selection raises no event, but the popup still closes.
			if (uxBrowser.ListView.SelectedRegistryData.Count > 0)
			{
				OnSelectedRegistryDataHasChanged(uxBrowser.ListView.SelectedRegistryData);
			}

			ClosePopupSafely();
		}

		/// <summary>
		/// This event is fired when registry data has been selected.
		/// </summary>
		public event SelectedRegistryDataHasChangedHandler SelectedRegistryDataHasChanged
		{
			add
			{
				_selectedRegistryDataHasChanged += value;
			}
			remove
			{
				_selectedRegistryDataHasChanged -= value;
			}
		}

		/// <summary>
		/// Call this method to fire the SelectedRegistryDataHasChanged event.
		/// </summary>
		public virtual void OnSelectedRegistryDataHasChanged(List<RegistryDataItem> selection)
		{
			// Skips the call when no handler is subscribed.
			if (_selectedRegistryDataHasChanged != null)
			{
				_selectedRegistryDataHasChanged(selection);
			}
		}

		public void ShowPopup(System.Windows.Forms.Control control)
		{
			base.ShowPopup(control);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.vSizeGrip1 = new FormBottomSizeGrip();
			this.uxBrowser = new LocalRegistryBrowser();
			this.SuspendLayout();
			// 
			// vSizeGrip1
			// 
			this.vSizeGrip1.BackColor = System.Drawing.SystemColors.Control;
			this.vSizeGrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.vSizeGrip1.Location = new System.Drawing.Point(0, 216);
			this.vSizeGrip1.Name = "vSizeGrip1";
			this.vSizeGrip1.Size = new System.Drawing.Size(611, 5);
			this.vSizeGrip1.TabIndex = 1;
			// 
			// uxBrowser
			// 
			this.uxBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxBrowser.Location = new System.Drawing.Point(0, 0);
			this.uxBrowser.Name = "uxBrowser";
			this.uxBrowser.Size = new System.Drawing.Size(611, 216);
			this.uxBrowser.TabIndex = 0;
			// 
			// LocalRegistryPopup
			// 
			this.ClientSize = new System.Drawing.Size(611, 221);
			this.Controls.Add(this.uxBrowser);
			this.Controls.Add(this.vSizeGrip1);
			this.Name = "LocalRegistryPopup";
			this.ResumeLayout(false);
		}
	}
}
