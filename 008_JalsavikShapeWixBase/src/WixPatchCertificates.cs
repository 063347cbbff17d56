/*
 * Models a PatchCertificates element whose only content is a list of DigitalCertificate children,
 * keyed by WixAString ids.
 */
#pragma warning disable 1591      // Disable missing comment warnings



namespace Jalsavik.Shape.WixBase
{
	public class WixPatchCertificates : WixElementBase
	{
		/// <summary>
		/// The one child list here. Its element name "DigitalCertificate" is the sole entry in
		/// _ElementOrderList.
		/// </summary>
		protected WixElementWithIdsList<WixDigitalCertificate, WixAString> _wixDigitalCertificate;

		protected override string[] _ElementOrderList { get { return new string[] { "DigitalCertificate" }; } }


		public WixPatchCertificates(WixElementBase wixParent) : base(wixParent, "PatchCertificates") { }


		public WixElementWithIdsList<WixDigitalCertificate, WixAString> DigitalCertificate { get { return _wixDigitalCertificate; } }
	}
}
