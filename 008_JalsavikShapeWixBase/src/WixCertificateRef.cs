/*
 * Models a CertificateRef element that carries only a string id. Its constructor places it in the
 * same namespace string as WixCertificate.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixCertificateRef : WixElementWithIdBase<WixAString>
	{
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] {};
			}
		}
		
		public WixCertificateRef(WixElementBase wixParent) : base(wixParent, "CertificateRef")
		{
			_xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
		}
		
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
	}
}
