/*
 * Acts as the radio button group control type: a group box whose properties are created and
 * applied from the descriptor in the constructor. ApplyUIProperties sets its caption from the
 * properties' Text. Its frame and caption are painted only while HasBorder is true.
 */
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Misc;

namespace Jalsavik.Shape.Ide.UI
{
	internal class UIRadioButtonGroupControl : System.Windows.Forms.GroupBox, IUIControl
	{
		#region IUIControl Members

		public System.Windows.Forms.Control Control
		{
			get { return this; }
		}

		public UIControlTypesEnum UIControlType
		{
			get { return UIControlTypesEnum.RadioButtonGroup; }
		}

		private UIRadioButtonGroupControlProperties _uiProperties;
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

		#region Paint

		protected override void OnPaint(PaintEventArgs e)
		{
			// Without a border, the base GroupBox painting, which draws the frame and caption, is
			// skipped entirely, and only OnPaintBackground still paints.
			if (_uiProperties.HasBorder == false)
				return;
			base.OnPaint(e);
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground(pevent);
		}
		#endregion

		public void SetUIControlStatus(UIControlStatus uiControlStatus)
		{
		}
		#endregion

		public UIRadioButtonGroupControl(UIDescriptor uiDescriptor)
		{
			_uiProperties = new UIRadioButtonGroupControlProperties(this, "RadioButtonGroup1", new Size(85, 80));
			_uiProperties.Apply(uiDescriptor);
		}

	}
}
