/*
 * Acts as the volume cost list control type: a details-mode list view that fills itself at
 * construction with one row for each ready drive on the machine. Each row shows the volume name,
 * the total size, the available space, a required amount fixed at "0 kB" and a difference equal to
 * the available space. A row also gets the drive's shell icon when one can be fetched.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Jalsavik.Misc;
using Jalsavik.WindowsAPI;

namespace Jalsavik.Shape.Ide.UI
{
	internal class UIVolumeCostListControl : Jalsavik.Controls.ListViewEx, IUIControl
	{
		#region IUIControl Members

		public System.Windows.Forms.Control Control
		{
			get { return this; }
		}

		public UIControlTypesEnum UIControlType
		{
			get { return UIControlTypesEnum.VolumeCostList; }
		}

		private UIVolumeCostListControlProperties _uiProperties;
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

		public UIVolumeCostListControl(UIDescriptor uiDescriptor)
		{
			_uiProperties = new UIVolumeCostListControlProperties(this, "VolumeCostList1", new Size(330, 120));
			_uiProperties.Apply(uiDescriptor);
			this.SmallImageList = new ImageList();
			this.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
			this.SmallImageList.ImageSize = new System.Drawing.Size(16, 16);

			this.View = View.Details;
			// The name column is 133 pixels wide, plus four right-aligned numeric columns of 72
			// pixels each, for 421 pixels in all.
			this.Columns.Add("Volume", 133);
			this.Columns.Add("Disk Size", 72).TextAlign = HorizontalAlignment.Right;
			this.Columns.Add("Available", 72).TextAlign = HorizontalAlignment.Right;
			this.Columns.Add("Required", 72).TextAlign = HorizontalAlignment.Right;
			this.Columns.Add("Difference", 72).TextAlign = HorizontalAlignment.Right;

			foreach (System.IO.DriveInfo drive in DriveInfo.GetDrives())
			{
				// Drives that are not ready are skipped, because reading the size properties of
				// such a drive throws.
				if (drive.IsReady == false)
					continue;

				// The last character of the drive name, its separator, is cut off, so "C:\" shows
				// as "C:".
				ListViewItem item = this.Items.Add(drive.Name.Remove(drive.Name.Length - 1));

				item.SubItems.Add(TextHelper.FileSizeToString(drive.TotalSize, 0));
				item.SubItems.Add(TextHelper.FileSizeToString(drive.AvailableFreeSpace, 0));
				// The required amount is always 0 here, so the Difference column is filled with
				// the available space itself.
				item.SubItems.Add("0 kB");
				item.SubItems.Add(TextHelper.FileSizeToString(drive.AvailableFreeSpace, 0));

				System.Drawing.Icon fileIcon = null;
				try
				{
					fileIcon = WinAPIHelper.SHFileInfo.GetFileIcon(drive.Name);
				}
				catch (System.DllNotFoundException)
				{
					// no shell icons without Windows: the drive is listed without one
				}
				// An icon is added only when the lookup returned one, and ImageIndex then points
				// at the last image in the list, which is that icon when the lookup succeeded.
				if (fileIcon != null)
					this.SmallImageList.Images.Add(fileIcon);
				item.ImageIndex = this.SmallImageList.Images.Count - 1;
			}
		}
	}
}
