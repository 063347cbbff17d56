/*
 * Acts as the selection tree control type: a tree view that starts with one root node, "Features",
 * and sets Sunken as a default before the descriptor is applied. ApplyUIProperties copies the
 * properties' Text onto the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide.UI
{
	internal class UISelectionTreeControl : System.Windows.Forms.TreeView, IUIControl
	{
		#region IUIControl Members

		public System.Windows.Forms.Control Control
		{
			get { return this; }
		}

		public UIControlTypesEnum UIControlType
		{
			get { return UIControlTypesEnum.SelectionTree; }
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
			this.Text = _uiProperties.Text;
		}

		public void SetUIControlStatus(UIControlStatus uiControlStatus)
		{
		}
		#endregion

		public UISelectionTreeControl(UIDescriptor uiDescriptor)
		{
			// The root node is added first and does not depend on anything in the descriptor.
			this.Nodes.Add("Features");

			_uiProperties = new UIControlProperties(this, "SelectionTree1", new Size(180, 100));
			// Sunken is set before Apply, so the descriptor is applied after this default.
			_uiProperties.Properties["Sunken"] = true;
			_uiProperties.Apply(uiDescriptor);
		}
	}
}
