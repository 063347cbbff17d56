/*
 * Acts as the volume select control type: a drop-down list combo box built like the directory
 * combo, with UIDirectoryControlProperties applied from the descriptor and owner-drawn items of
 * fixed height. Every item is painted with a drive icon and the fixed text "C:\".
 * UIChangePermissions allows resizing, moving and disabling, but not deleting.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide.UI
{
	internal class UIVolumeSelectComboControl : System.Windows.Forms.ComboBox, IUIControl
	{
		#region IUIControl Members

		public System.Windows.Forms.Control Control
		{
			get { return this; }
		}

		public UIControlTypesEnum UIControlType
		{
			get { return UIControlTypesEnum.VolumeSelectCombo; }
		}

		private UIDirectoryControlProperties _uiProperties;
		public UIProperties UIProperties
		{
			get { return _uiProperties; }
		}

		public Jalsavik.Shape.Ide.UI.UIChangeActivity UIChangePermissions
		{
			get { return UIChangeActivity.Resize | UIChangeActivity.Move | UIChangeActivity.Disable; }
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

		public UIVolumeSelectComboControl(UIDescriptor uiDescriptor)
		{
			// The default name and the 130x17 size are passed before Apply reads the descriptor.
			_uiProperties = new UIDirectoryControlProperties(this, "VolumeSelectCombo1", new Size(130, 17));
			_uiProperties.Apply(uiDescriptor);
			this.DrawItem += new DrawItemEventHandler(UIVolumeSelectComboControl_DrawItem);
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.DrawMode = DrawMode.OwnerDrawFixed;
			// The height of 16 matches the 16x16 drive icon drawn in the handler.
			this.ItemHeight = 16;
		}

		private void UIVolumeSelectComboControl_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			// The icon starts 4 pixels from the item's left edge and the text at 24, which leaves
			// a 4-pixel gap after the 16-pixel icon.
			e.Graphics.DrawImage(ShapeResources.Drive16, new Rectangle(e.Bounds.Location + new Size(4, 0), new Size(16, 16)));

			// The verbatim string keeps the backslash literal, so the text reads C:\ exactly.
			string output = @"C:\";
			TextRenderer.DrawText(e.Graphics, output, e.Font, e.Bounds.Location + new Size(24, 0), e.ForeColor);
		}
	}
}
