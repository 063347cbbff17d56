/*
 * Models a ProtectFile element that holds a required File attribute and a list of ProtectRange
 * children.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixProtectFile : WixElementBase
	{
		protected WixElementsList<WixProtectRange> _wixProtectRange;

		protected override string[] _ElementOrderList
		{
			// The single name matches the "ProtectRange" element name that WixProtectRange passes
			// to its base constructor.
			get { return new string[] { "ProtectRange" }; }
		}

		protected WixAttribute<WixAString> _wixaFile = new WixAttribute<WixAString>("File", WixAttributeNecessity.Required);

		public WixProtectFile(WixElementBase wixParent) : base(wixParent, "ProtectFile")
		{
		}

		public WixElementsList<WixProtectRange> ProtectRange { get { return _wixProtectRange; } }

		public WixAString AFile
		{
			get { return _wixaFile.Value; }
			set { _wixaFile.Value = value; }
		}
	}
}
