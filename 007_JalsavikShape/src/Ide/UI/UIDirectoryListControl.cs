/*
 * Acts as the directory list control type: a list view in List view that shows five folder
 * entries, each using the one folder image in its own small image list. The properties get a
 * default name, a 200x75 size and Sunken set to true before the descriptor is applied, and
 * UIChangePermissions allows every change.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide.UI
{
	internal class UIDirectoryListControl : Jalsavik.Controls.ListViewEx, IUIControl
	{
		#region IUIControl Members

		public System.Windows.Forms.Control Control
		{
			get { return this; }
		}

		public UIControlTypesEnum UIControlType
		{
			get { return UIControlTypesEnum.DirectoryList; }
		}

		private UIControlProperties _uiProperties;
		public UIProperties UIProperties
		{
			get { return _uiProperties; }
		}

		public UIChangeActivity UIChangePermissions
		{
			get { return UIChangeActivity.All; }
		}

		private Shape.Project.UIControlEntity _associatedEntity;
		public Shape.Project.UIControlEntity AssociatedEntity
		{
			set { _associatedEntity = value; }
			get { return _associatedEntity; }
		}

		public void ApplyUIProperties()
		{
		}

		public void SetUIControlStatus(UIControlStatus uiControlStatus)
		{
		}
		#endregion

		public UIDirectoryListControl(UIDescriptor uiDescriptor)
		{
			_uiProperties = new UIControlProperties(this, "DirectoryList1", new Size(200, 75));
			// Sunken is set before Apply, so the descriptor is applied on top of this default.
			_uiProperties.Properties["Sunken"] = true;
			_uiProperties.Apply(uiDescriptor);

			this.View = View.List;

			// A new image list is made for this control; the folder icon is its only image, at
			// index 0, and every item below uses that index.
			this.SmallImageList = new ImageList();
			this.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
			this.SmallImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.SmallImageList.Images.Add(Shape.Properties.Resources.Folder16);

			this.Items.Add("Dir1", 0);
			this.Items.Add("Dir2", 0);
			this.Items.Add("Dir3", 0);
			this.Items.Add("Dir4", 0);
			this.Items.Add("Dir5", 0);
		}
	}
}
