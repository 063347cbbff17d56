/*
 * Shows a one-column list of control types that can be requested for adding, and each list item
 * carries its UIControlTypesEnum value in its Tag. ShowControls switches the list between a short
 * set of five items and the full set, and it keeps the selected type when that type is still in
 * the new set. Dragging an item starts a drag-and-drop that carries the Tag under DragDropFormat.
 * Double-clicking the single selected item raises AddControlRequested with that Tag. The
 * constructor must run InitializeComponent before anything touches uxControls, because the list
 * and its image list are created there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide.UI
{
	internal class ControlAddListView : System.Windows.Forms.UserControl
	{
		// Event handling ...
		public delegate void AddControlHandler(UIControlTypesEnum controlToAdd);
		/// <summary>
		/// Raised with the item's Tag when exactly one item is selected and the list is
		/// double-clicked, so handlers receive the control type to add.
		/// </summary>
		public event AddControlHandler AddControlRequested;

		// Constants
		public const string DragDropFormat = "Jalsavik.Shape.Ide.UI.ControlAddList";
		private System.Windows.Forms.ImageList uxControlImages;
		/// <summary>
		/// Items are created once and re-added by ShowControls on every switch, so their Tag values
		/// live on these objects; the second argument is an image key that is looked up among the
		/// names set in InitializeComponent.
		/// </summary>
		System.Windows.Forms.ListViewItem uxAddText = new System.Windows.Forms.ListViewItem("Text", "Text_16.ico");
		System.Windows.Forms.ListViewItem uxAddScrollText = new System.Windows.Forms.ListViewItem("ScrollableText", "ScrollText_16.ico");
		System.Windows.Forms.ListViewItem uxAddEdit = new System.Windows.Forms.ListViewItem("Edit", "Edit_16.ico");
		System.Windows.Forms.ListViewItem uxAddButton = new System.Windows.Forms.ListViewItem("Button", "Button_16.ico");
		System.Windows.Forms.ListViewItem uxAddImage = new System.Windows.Forms.ListViewItem("Image", "Image_16.ico");
		System.Windows.Forms.ListViewItem uxAddLine = new System.Windows.Forms.ListViewItem("Line", "Line_16.ico");
		System.Windows.Forms.ListViewItem uxAddGroupBox = new System.Windows.Forms.ListViewItem("GroupBox", "GroupBox_16.ico");
		System.Windows.Forms.ListViewItem uxAddRadioBtn = new System.Windows.Forms.ListViewItem("RadioButton", "RadioButton_16.ico");
		System.Windows.Forms.ListViewItem uxAddRadioBtnGrp = new System.Windows.Forms.ListViewItem("RadioButtonGroup", "RbGrpBox_16.ico");
		System.Windows.Forms.ListViewItem uxAddCheckBox = new System.Windows.Forms.ListViewItem("CheckBox", "CheckBox_16.ico");
		System.Windows.Forms.ListViewItem uxAddComboBox = new System.Windows.Forms.ListViewItem("ComboBox", "Combo");
		System.Windows.Forms.ListViewItem uxAddListBox = new System.Windows.Forms.ListViewItem("ListBox", "Listbox");
		System.Windows.Forms.ListViewItem uxAddListView = new System.Windows.Forms.ListViewItem("ListView", "ListView_16.ico");
		System.Windows.Forms.ListViewItem uxAddProgressBar = new System.Windows.Forms.ListViewItem("ProgressBar", "ProgressBar_16.ico");
		System.Windows.Forms.ListViewItem uxAddFeatureTree = new System.Windows.Forms.ListViewItem("FeatureSelectionTree", "FeatSel_16.ico");
		System.Windows.Forms.ListViewItem uxAddBillboard = new System.Windows.Forms.ListViewItem("BillboardControl", "Billboard");
		System.Windows.Forms.ListViewItem uxAddDirCombo = new System.Windows.Forms.ListViewItem("DirectoryComboBox", "ComboDir");
		System.Windows.Forms.ListViewItem uxAddDirList = new System.Windows.Forms.ListViewItem("DirectoryListBox", "ListboxDir");
		System.Windows.Forms.ListViewItem uxAddVolList = new System.Windows.Forms.ListViewItem("VolumeCostList", "ListBoxVol");
		System.Windows.Forms.ListViewItem uxAddVolCombo = new System.Windows.Forms.ListViewItem("VolumeSelectComboBox", "ComboVol");

		// Variables
		private System.ComponentModel.IContainer components;
		private Jalsavik.Controls.ListViewEx uxControls;

		public ControlAddListView()
		{
			// Must come first, because uxControls and its image list are created here and every
			// later step uses them.
			InitializeComponent();

			// Storing enum values as Tag attribute on each item
			uxAddText.Tag = UIControlTypesEnum.Text;
			uxAddScrollText.Tag = UIControlTypesEnum.ScrollableText;
			uxAddEdit.Tag = UIControlTypesEnum.Edit;
			uxAddButton.Tag = UIControlTypesEnum.PushButton;
			uxAddImage.Tag = UIControlTypesEnum.Bitmap;
			uxAddLine.Tag = UIControlTypesEnum.Line;
			uxAddGroupBox.Tag = UIControlTypesEnum.GroupBox;
			uxAddRadioBtn.Tag = UIControlTypesEnum.RadioButton;
			uxAddRadioBtnGrp.Tag = UIControlTypesEnum.RadioButtonGroup;
			uxAddCheckBox.Tag = UIControlTypesEnum.CheckBox;
			uxAddComboBox.Tag = UIControlTypesEnum.ComboBox;
			uxAddListBox.Tag = UIControlTypesEnum.ListBox;
			uxAddListView.Tag = UIControlTypesEnum.ListView;
			uxAddProgressBar.Tag = UIControlTypesEnum.ProgressBar;
			uxAddFeatureTree.Tag = UIControlTypesEnum.SelectionTree;
			uxAddBillboard.Tag = UIControlTypesEnum.BillboardControl;
			uxAddDirCombo.Tag = UIControlTypesEnum.DirectoryCombo;
			uxAddDirList.Tag = UIControlTypesEnum.DirectoryList;
			uxAddVolList.Tag = UIControlTypesEnum.VolumeCostList;
			uxAddVolCombo.Tag = UIControlTypesEnum.VolumeSelectCombo;

			// Adding column
			uxControls.Columns.Add("", 1000);

			// The list is still empty here, so neither early return in ShowControls applies and
			// the full set is loaded.
			ShowControls(false);
		}

		/// <summary>
		/// The short set has 5 items and the full set has 19 (5 plus 14), so the item count tells
		/// which set is loaded. For example, calling with true while 5 items are shown, or with
		/// false while 19 are shown, returns without touching the list.
		/// </summary>
		public void ShowControls(bool showBillboardControlsOnly)
		{
			// Don't need to do anything if we didn't change phases and if the list is in the state of being asked for
			if ((this.uxControls.Items.Count == 5) && (showBillboardControlsOnly == true))
				return;
			if ((this.uxControls.Items.Count > 5) && (showBillboardControlsOnly == false))
				return;

			// Get the selected item
			object selectedControl =
				(this.uxControls.SelectedIndices.Count > 0)
				? this.uxControls.SelectedItems[0].Tag
				: UIControlTypesEnum.Text;

			// Clear out the list
			this.uxControls.Items.Clear();
			// These five items are shown in both modes.
			this.uxControls.Items.AddRange(
				new System.Windows.Forms.ListViewItem[] {
					this.uxAddText,
					this.uxAddScrollText,
					this.uxAddImage,
					this.uxAddLine,
					this.uxAddGroupBox});
			if (showBillboardControlsOnly == false)
			{
				this.uxControls.Items.AddRange(
				new System.Windows.Forms.ListViewItem[] {
					this.uxAddEdit,
					this.uxAddButton,
					this.uxAddRadioBtn,
					this.uxAddRadioBtnGrp,
					this.uxAddCheckBox,
					this.uxAddComboBox,
					this.uxAddListBox,
					this.uxAddListView,
					this.uxAddProgressBar,
					this.uxAddFeatureTree,
					this.uxAddDirCombo,
					this.uxAddDirList,
					this.uxAddVolList,
					this.uxAddVolCombo});
			}

			// Set the selected item back
			foreach (ListViewItem item in this.uxControls.Items)
			{
				// Tags are boxed enums, so object.Equals compares their values. If the old type is
				// not in the new set, for example Edit after switching to the short set, no item
				// ends up selected.
				if (object.Equals(item.Tag, selectedControl))
				{
					item.Selected = true;
					break;
				}
			}
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlAddListView));
            this.uxControlImages = new System.Windows.Forms.ImageList(this.components);
            this.uxControls = new Jalsavik.Controls.ListViewEx();
            this.SuspendLayout();
            // 
            // uxControlImages
            // 
            this.uxControlImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("uxControlImages.ImageStream")));
            this.uxControlImages.TransparentColor = System.Drawing.Color.HotPink;
            this.uxControlImages.Images.SetKeyName(0, "Text_16.ico");
            this.uxControlImages.Images.SetKeyName(1, "Edit_16.ico");
            this.uxControlImages.Images.SetKeyName(2, "ScrollText_16.ico");
            this.uxControlImages.Images.SetKeyName(3, "Button_16.ico");
            this.uxControlImages.Images.SetKeyName(4, "Line_16.ico");
            this.uxControlImages.Images.SetKeyName(5, "Image_16.ico");
            this.uxControlImages.Images.SetKeyName(6, "GroupBox_16.ico");
            this.uxControlImages.Images.SetKeyName(7, "RbGrpBox_16.ico");
            this.uxControlImages.Images.SetKeyName(8, "CheckBox_16.ico");
            this.uxControlImages.Images.SetKeyName(9, "RadioButton_16.ico");
            this.uxControlImages.Images.SetKeyName(10, "ListView_16.ico");
            this.uxControlImages.Images.SetKeyName(11, "ProgressBar_16.ico");
            this.uxControlImages.Images.SetKeyName(12, "FeatSel_16.ico");
            this.uxControlImages.Images.SetKeyName(13, "Billboard");
            this.uxControlImages.Images.SetKeyName(14, "Combo");
            this.uxControlImages.Images.SetKeyName(15, "ComboDir");
            this.uxControlImages.Images.SetKeyName(16, "ComboVol");
            this.uxControlImages.Images.SetKeyName(17, "Listbox");
            this.uxControlImages.Images.SetKeyName(18, "ListboxDir");
            this.uxControlImages.Images.SetKeyName(19, "ListboxVol");
            // 
            // uxControls
            // 
            this.uxControls.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.uxControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxControls.EnableAutoFillColumn = true;
            this.uxControls.FullRowSelect = true;
            this.uxControls.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.uxControls.Location = new System.Drawing.Point(0, 0);
            this.uxControls.MultiSelect = false;
            this.uxControls.Name = "uxControls";
            this.uxControls.Size = new System.Drawing.Size(354, 267);
            this.uxControls.SmallImageList = this.uxControlImages;
            this.uxControls.TabIndex = 0;
            this.uxControls.UseCompatibleStateImageBehavior = false;
            this.uxControls.View = System.Windows.Forms.View.Details;
            this.uxControls.DoubleClick += new System.EventHandler(this.uxControls_DoubleClick);
            this.uxControls.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.uxControls_ItemDrag);
            // 
            // ControlAddListView
            // 
            this.Controls.Add(this.uxControls);
            this.Name = "ControlAddListView";
            this.Size = new System.Drawing.Size(354, 267);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only the item's Tag goes into the DataObject, under DragDropFormat, and DoDragDrop does
		/// not return until the drop ends.
		/// </summary>
		private void uxControls_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (e.Item != null)
				this.DoDragDrop(new DataObject(DragDropFormat, ((System.Windows.Forms.ListViewItem)e.Item).Tag), DragDropEffects.All);
		}

		protected void OnAddControlRequested(UIControlTypesEnum controlToAdd)
		{
			// The null check skips the call when the event has no subscribers.
			if (AddControlRequested != null)
				AddControlRequested(controlToAdd);
		}

		private void uxControls_DoubleClick(object sender, EventArgs e)
		{
			// With MultiSelect off the count is 0 or 1, so nothing is raised when no item is
			// selected.
			if (this.uxControls.SelectedIndices.Count == 1)
				OnAddControlRequested((UIControlTypesEnum)this.uxControls.Items[this.uxControls.SelectedIndices[0]].Tag);
		}
	}
}
