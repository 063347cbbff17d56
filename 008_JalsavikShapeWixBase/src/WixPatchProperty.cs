/*
 * Models a PatchProperty element with no children. It has an optional Company attribute and
 * required Name and Value attributes, each exposed through a forwarding property.
 */
#pragma warning disable 1591      // Disable missing comment warnings



namespace Jalsavik.Shape.WixBase
{
	public class WixPatchProperty : WixElementBase
	{
		protected override string[] _ElementOrderList { get { return new string[] { }; } }


		protected WixAttribute<WixAString> _wixaCompany =
      new WixAttribute<WixAString>("Company", WixAttributeNecessity.Optional);
		/// <summary>
		/// Name and Value are both Required, so a PatchProperty needs both while Company may be
		/// left unset.
		/// </summary>
		protected WixAttribute<WixAString> _wixaName =
			new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaValue =
			new WixAttribute<WixAString>("Value", WixAttributeNecessity.Required);


    public WixPatchProperty(WixElementBase wixParent) : base(wixParent, "PatchProperty") { }


		public WixAString ACompany
		{
			get { return _wixaCompany.Value; }
			set { _wixaCompany.Value = value; }
		}
		public WixAString AName
		{
			get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}
		public WixAString AValue
		{
			get { return _wixaValue.Value; }
			set { _wixaValue.Value = value; }
		}
	}
}
