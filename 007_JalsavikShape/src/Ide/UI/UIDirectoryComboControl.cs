/*
 * Acts as the directory combo control type: a drop-down list combo box that exposes itself through
 * IUIControl and applies UIDirectoryControlProperties from the descriptor at construction. It is
 * owner-drawn, and every item is painted with a folder icon and the fixed text "Folder1", so its
 * look does not depend on its item list.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide.UI
{
	internal class UIDirectoryComboControl : System.Windows.Forms.ComboBox, IUIControl
	{
		#region IUIControl Members

		public System.Windows.Forms.Control Control
		{
			get { return this; }
		}

		public UIControlTypesEnum UIControlType
		{
			get { return UIControlTypesEnum.DirectoryCombo; }
		}

		private UIDirectoryControlProperties _uiProperties;
		public UIProperties UIProperties
		{
			get { return _uiProperties; }
		}

		public UIChangeActivity UIChangePermissions
		{
			// Allows disabling, moving, resizing and deleting, and leaves out any other
			// UIChangeActivity flags.
			get { return UIChangeActivity.Disable | UIChangeActivity.Move | UIChangeActivity.Resize | UIChangeActivity.Delete; }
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

		public UIDirectoryComboControl(UIDescriptor uiDescriptor)
		{
			// The default name and the 130x17 size go into the properties object before Apply
			// reads the descriptor.
			_uiProperties = new UIDirectoryControlProperties(this, "UIDirectoryCombo1", new Size(130, 17));
			_uiProperties.Apply(uiDescriptor);
			// Windows Forms raises DrawItem only because DrawMode is set to OwnerDrawFixed below,
			// and ItemHeight 16 matches the 16x16 icon.
			this.DrawItem += new DrawItemEventHandler(UIVolumeSelectComboControl_DrawItem);
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.DrawMode = DrawMode.OwnerDrawFixed;
			this.ItemHeight = 16;
		}

		private void UIVolumeSelectComboControl_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();	
			// The icon sits 4 pixels in from the item's left edge, and the text starts at 24,
			// which leaves a 4-pixel gap after the 16-pixel icon.
			e.Graphics.DrawImage(Shape.Properties.Resources.Folder16, new Rectangle(e.Bounds.Location + new Size(4, 0), new Size(16, 16)));

			string output = "Folder1";
			TextRenderer.DrawText(e.Graphics, output, e.Font, e.Bounds.Location + new Size(24, 0), e.ForeColor);
		}
	}
}
