/*
 * Models a ProgressText element with no children: a required Action attribute, an optional
 * Template attribute, and the element's own text content.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixProgressText : WixElementBase
	{
		protected override string[] _ElementOrderList
		{
			get { return new string[] {  }; }
		}

		protected WixAttribute<WixAString> _wixaAction = new WixAttribute<WixAString>("Action", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaTemplate = new WixAttribute<WixAString>("Template", WixAttributeNecessity.Optional);

		public WixProgressText(WixElementBase wixParent) : base(wixParent, "ProgressText")
		{
		}

		public WixAString AAction
		{
			get { return _wixaAction.Value; }
			set { _wixaAction.Value = value; }
		}

		public WixAString ATemplate
		{
			get { return _wixaTemplate.Value; }
			set { _wixaTemplate.Value = value; }
		}

		/// <summary>
		/// Goes straight to the base's _xmlNode instead of a WixAttribute field, so it reads and
		/// writes the element's XML text rather than an attribute.
		/// </summary>
		public string InnerText
		{
			get { return _xmlNode.InnerText; }
			set { _xmlNode.InnerText = value; }
		}
	}
}
