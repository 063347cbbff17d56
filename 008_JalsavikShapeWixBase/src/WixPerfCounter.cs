/*
 * Models a PerfCounter element with one optional Name attribute and no children, placed in the
 * util extension namespace rather than the default.
 */
#pragma warning disable 1591      // Disable missing comment warnings



namespace Jalsavik.Shape.WixBase
{
	public class WixPerfCounter : WixElementBase
	{
		protected override string[] _ElementOrderList { get { return new string[] { }; } }


		protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Optional);


		public WixPerfCounter(WixElementBase wixParent) : base(wixParent, "PerfCounter")
		{
      // Set after the base constructor has run, so it overrides whatever namespace the base
      // assigned. Without it the element would use the base namespace.
      _xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
    }


    public WixAString AName
		{
			get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}
	}
}
