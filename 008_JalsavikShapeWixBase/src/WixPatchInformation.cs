/*
 * Models a PatchInformation element that has no child elements, as its empty _ElementOrderList
 * shows, and carries eleven optional attributes. The constructor only passes the element name
 * "PatchInformation" to the base. Each property reads or writes the Value of one attribute field.
 * The value types range over WixAYesNo, WixAYesNoDefault and WixAString.
 */
#pragma warning disable 1591      // Disable missing comment warnings



namespace Jalsavik.Shape.WixBase
{
	public class WixPatchInformation : WixElementBase
	{
		/// <summary>
		/// Returns an empty array, so no child element names are listed for this element.
		/// </summary>
		protected override string[] _ElementOrderList { get { return new string[] { }; } }


		/// <summary>
		/// All eleven attributes on this element are Optional, so a PatchInformation with none set
		/// is allowed at this level.
		/// </summary>
		protected WixAttribute<WixAYesNo> _wixaAdminImage =
			new WixAttribute<WixAYesNo>("AdminImage", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaComments =
			new WixAttribute<WixAString>("Comments", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaCompressed =
			new WixAttribute<WixAYesNo>("Compressed", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaDescription =
			new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaKeywords =
			new WixAttribute<WixAString>("Keywords", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaLanguages =
			new WixAttribute<WixAString>("Languages", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaManufacturer =
			new WixAttribute<WixAString>("Manufacturer", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaPlatforms =
			new WixAttribute<WixAString>("Platforms", WixAttributeNecessity.Optional);
		/// <summary>
		/// ReadOnly is the only attribute here typed WixAYesNoDefault rather than WixAYesNo, so its
		/// accepted values come from that type.
		/// </summary>
		protected WixAttribute<WixAYesNoDefault> _wixaReadOnly =
			new WixAttribute<WixAYesNoDefault>("ReadOnly", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaShortNames =
			new WixAttribute<WixAYesNo>("ShortNames", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaSummaryCodepage =
			new WixAttribute<WixAString>("SummaryCodepage", WixAttributeNecessity.Optional);


		public WixPatchInformation(WixElementBase wixParent) : base(wixParent, "PatchInformation") { }


		public WixAYesNo AAdminImage
		{
			get { return _wixaAdminImage.Value; }
			set { _wixaAdminImage.Value = value; }
		}
		public WixAString AComments
		{
			get { return _wixaComments.Value; }
			set { _wixaComments.Value = value; }
		}
		public WixAYesNo ACompressed
		{
			get { return _wixaCompressed.Value; }
			set { _wixaCompressed.Value = value; }
		}
		public WixAString ADescription
		{
			get { return _wixaDescription.Value; }
			set { _wixaDescription.Value = value; }
		}
		public WixAString AKeywords
		{
			get { return _wixaKeywords.Value; }
			set { _wixaKeywords.Value = value; }
		}
		public WixAString ALanguages
		{
			get { return _wixaLanguages.Value; }
			set { _wixaLanguages.Value = value; }
		}
		public WixAString AManufacturer
		{
			get { return _wixaManufacturer.Value; }
			set { _wixaManufacturer.Value = value; }
		}
		public WixAString APlatforms
		{
			get { return _wixaPlatforms.Value; }
			set { _wixaPlatforms.Value = value; }
		}
		/// <summary>
		/// Exposes the WixAYesNoDefault value as is, with no mapping to the yes/no type used by the
		/// other flags.
		/// </summary>
		public WixAYesNoDefault AReadOnly
		{
			get { return _wixaReadOnly.Value; }
			set { _wixaReadOnly.Value = value; }
		}
		public WixAYesNo AShortNames
		{
			get { return _wixaShortNames.Value; }
			set { _wixaShortNames.Value = value; }
		}
		public WixAString ASummaryCodepage
		{
			get { return _wixaSummaryCodepage.Value; }
			set { _wixaSummaryCodepage.Value = value; }
		}
	}
}
