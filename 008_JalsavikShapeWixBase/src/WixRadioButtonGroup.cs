/*
 * Models a RadioButtonGroup element: a required Property attribute and a list of RadioButton
 * children.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixRadioButtonGroup : WixElementBase
	{
		/// <summary>
		/// This is a plain WixElementsList because WixRadioButton derives from WixElementBase and
		/// has no id type to key by.
		/// </summary>
		protected WixElementsList<WixRadioButton> _wixRadioButton;

		protected override string[] _ElementOrderList
		{
			get { return new string[] { "RadioButton" }; }
		}

		protected WixAttribute<WixAString> _wixaProperty = new WixAttribute<WixAString>("Property", WixAttributeNecessity.Required);

		public WixRadioButtonGroup(WixElementBase wixParent) : base(wixParent, "RadioButtonGroup")
		{
		}

		public WixElementsList<WixRadioButton> RadioButton { get { return _wixRadioButton; } }

		public WixAString AProperty
		{
			get { return _wixaProperty.Value; }
			set { _wixaProperty.Value = value; }
		}
	}
}
