/*
 * Models a ProgId element that can nest further ProgId elements and hold keyed Extension children.
 * Its five optional attributes are exposed through pass-through properties over WixAttribute
 * fields.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Its Id is a WixAString, the same id type the _wixProgId list uses for nested ProgId
	/// children, which lets ProgId elements nest inside one another.
	/// </summary>
	public class WixProgId : WixElementWithIdBase<WixAString>
	{
		protected WixElementWithIdsList<WixExtension, WixAString> _wixExtension;
		protected WixElementWithIdsList<WixProgId, WixAString> _wixProgId;

		protected override string[] _ElementOrderList
		{
			// ProgId comes before Extension here, the reverse of the field declaration order.
			get { return new string[] { "ProgId", "Extension" }; }
		}

		protected WixAttribute<WixAYesNo> _wixaAdvertise = new WixAttribute<WixAYesNo>("Advertise", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaIcon = new WixAttribute<WixAString>("Icon", WixAttributeNecessity.Optional);
		/// <summary>
		/// IconIndex is the only numeric attribute (WixAInt); NoOpen is typed as a plain string
		/// rather than WixAYesNo like Advertise.
		/// </summary>
		protected WixAttribute<WixAInt> _wixaIconIndex = new WixAttribute<WixAInt>("IconIndex", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaNoOpen = new WixAttribute<WixAString>("NoOpen", WixAttributeNecessity.Optional);

		public WixProgId(WixElementBase wixParent) : base(wixParent, "ProgId")
		{
		}

		public WixElementWithIdsList<WixExtension, WixAString> Extension { get { return _wixExtension; } }
		public WixElementWithIdsList<WixProgId, WixAString> ProgId { get { return _wixProgId; } }

		public WixAYesNo AAdvertise
		{
			get { return _wixaAdvertise.Value; }
			set { _wixaAdvertise.Value = value; }
		}

		public WixAString ADescription
		{
			get { return _wixaDescription.Value; }
			set { _wixaDescription.Value = value; }
		}

		public WixAString AIcon
		{
			get { return _wixaIcon.Value; }
			set { _wixaIcon.Value = value; }
		}

		public WixAInt AIconIndex
		{
			get { return _wixaIconIndex.Value; }
			set { _wixaIconIndex.Value = value; }
		}

		/// <summary>
		/// Forwards both accessors to base.AId, so the id shares storage with the base member.
		/// </summary>
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}

		public WixAString ANoOpen
		{
			get { return _wixaNoOpen.Value; }
			set { _wixaNoOpen.Value = value; }
		}
	}
}
