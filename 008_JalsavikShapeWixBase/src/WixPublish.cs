/*
 * Models a Publish element with no child elements. It has six optional string attributes plus the
 * element's own text, which is read and written through _xmlNode.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixPublish : WixElementBase
	{
		protected override string[] _ElementOrderList
		{
			get { return new string[] {  }; }
		}

		/// <summary>
		/// Every attribute here is Optional, Control and Dialog included, so no single attribute is
		/// marked as needed.
		/// </summary>
		protected WixAttribute<WixAString> _wixaControl = new WixAttribute<WixAString>("Control", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaDialog = new WixAttribute<WixAString>("Dialog", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaEvent = new WixAttribute<WixAString>("Event", WixAttributeNecessity.Optional);
		/// <summary>
		/// Order is typed as WixAString, not an integer, so this class does no numeric parsing or
		/// range check on it.
		/// </summary>
		protected WixAttribute<WixAString> _wixaOrder = new WixAttribute<WixAString>("Order", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaProperty = new WixAttribute<WixAString>("Property", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Optional);

		public WixPublish(WixElementBase wixParent) : base(wixParent, "Publish")
		{
		}

		public WixAString AControl
		{
			get { return _wixaControl.Value; }
			set { _wixaControl.Value = value; }
		}

		public WixAString ADialog
		{
			get { return _wixaDialog.Value; }
			set { _wixaDialog.Value = value; }
		}

		public WixAString AEvent
		{
			get { return _wixaEvent.Value; }
			set { _wixaEvent.Value = value; }
		}

		public WixAString AOrder
		{
			get { return _wixaOrder.Value; }
			set { _wixaOrder.Value = value; }
		}

		public WixAString AProperty
		{
			get { return _wixaProperty.Value; }
			set { _wixaProperty.Value = value; }
		}

		public WixAString AValue
		{
			get { return _wixaValue.Value; }
			set { _wixaValue.Value = value; }
		}

		/// <summary>
		/// Text goes through the base's _xmlNode rather than a WixAttribute, so it sits next to the
		/// attributes and does not replace any of them.
		/// </summary>
		public string InnerText
		{
			get { return _xmlNode.InnerText; }
			set { _xmlNode.InnerText = value; }
		}
	}
}
