/*
 * Object model of a WixVariable element: a string identifier, a Required Value and an Optional
 * yes/no Overridable attribute, with no child elements.
 */
using Jalsavik.Shape.WixBase;
namespace Jalsavik.Shape.WixBase
{
	public class WixWixVariable: WixElementWithIdBase<WixAString>
	{
		
		protected WixAttribute<WixAYesNo> _wixaOverridable = new WixAttribute<WixAYesNo>("Overridable", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Required);

		public WixWixVariable(WixElementBase wixParent) : base(wixParent, "WixVariable")
		{
		}

		public WixAString AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId = value;
			}
		}
		public WixAYesNo AOverridable
		{
			get
			{
				return _wixaOverridable.Value;
			}
			set
			{
				_wixaOverridable.Value = value;
			}
		}
		public WixAString AValue
		{
			get
			{
				return _wixaValue.Value;
			}
			set
			{
				_wixaValue.Value = value;
			}
		}
		/// <summary>
		/// Empty because this element declares no child collections.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] {};
			}
		}

	}
}
