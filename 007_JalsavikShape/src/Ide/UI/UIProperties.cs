using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide.UI
{
	/// <summary>
	/// The designer-side properties of a preview control: name, text and bounds, taken from the
	/// control entity (or the defaults when there is none) and applied to the owner control.
	/// </summary>
	internal class UIProperties
	{
		protected Control _owner;
		private string _defaultName;
		private Size _defaultSize;
		private string _text = "";

		public UIProperties(Control owner, string defaultName, Size defaultSize)
		{
			_owner = owner;
			_defaultName = defaultName;
			_defaultSize = defaultSize;
		}

		public string Text { get { return _text; } }

		/// <summary>Takes name, text and bounds (dialog units → pixels) from the descriptor.</summary>
		public virtual void Apply(UIDescriptor uiDescriptor)
		{
			UIDescriptor d = uiDescriptor ?? new UIDescriptor(null, UIDescriptor.ScreenScale);
			UIControlEntity entity = d.Entity;
			_owner.Name = entity != null ? entity.Id : _defaultName;
			_text = entity != null ? UIDescriptor.PlainText(entity.Text) : "";
			_owner.Bounds = new Rectangle(d.ToPixels(entity != null ? entity.Location : Point.Empty), d.ToPixels(entity != null ? entity.Size : _defaultSize));
		}
	}

	/// <summary>Properties of the ordinary controls, with the control attributes by name (e.g. "Sunken").</summary>
	internal class UIControlProperties : UIProperties
	{
		private Dictionary<string, object> _properties = new Dictionary<string, object>();

		public UIControlProperties(Control owner, string defaultName, Size defaultSize)
			: base(owner, defaultName, defaultSize)
		{
		}

		public Dictionary<string, object> Properties { get { return _properties; } }
	}

	internal class UIDirectoryControlProperties : UIControlProperties
	{
		public UIDirectoryControlProperties(Control owner, string defaultName, Size defaultSize)
			: base(owner, defaultName, defaultSize)
		{
		}
	}

	internal class UIVolumeCostListControlProperties : UIControlProperties
	{
		public UIVolumeCostListControlProperties(Control owner, string defaultName, Size defaultSize)
			: base(owner, defaultName, defaultSize)
		{
		}
	}

	/// <summary>A radio button group: its frame and caption show only with HasBorder (off, as in Windows Installer, unless set).</summary>
	internal class UIRadioButtonGroupControlProperties : UIControlProperties
	{
		public UIRadioButtonGroupControlProperties(Control owner, string defaultName, Size defaultSize)
			: base(owner, defaultName, defaultSize)
		{
		}

		public bool HasBorder
		{
			get { object v; return Properties.TryGetValue("HasBorder", out v) && (bool)v; }
		}
	}
}
