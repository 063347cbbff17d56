/*
 * Models a PerfCounterManifest element with no children and one optional ResourceFileDirectory
 * string attribute, placed in the util extension namespace.
 */
#pragma warning disable 1591      // Disable missing comment warnings



namespace Jalsavik.Shape.WixBase
{
	public class WixPerfCounterManifest : WixElementBase
	{
		protected override string[] _ElementOrderList { get { return new string[] { }; } }


		protected WixAttribute<WixAString> _wixaResourceFileDirectory =
			new WixAttribute<WixAString>("ResourceFileDirectory", WixAttributeNecessity.Optional);


		public WixPerfCounterManifest(WixElementBase wixParent) : base(wixParent, "PerfCounterManifest")
		{
      // Assigned in the constructor body, after base initialization, so the extension namespace
      // replaces the base default for this element.
      _xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
    }


    public WixAString AResourceFileDirectory
		{
			get { return _wixaResourceFileDirectory.Value; }
			set { _wixaResourceFileDirectory.Value = value; }
		}
	}
}
