/*
 * Models a Certificate element with a string id, no child kinds and eight attributes. Three of
 * them are marked Required: Name, StoreLocation and StoreName. Unlike most elements here, its
 * constructor replaces the XML namespace with an extension namespace string. The two store
 * attributes take WixAEnum values rather than strings or yes/no values.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixCertificate : WixElementWithIdBase<WixAString>
	{
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] {};
			}
		}
		/// <summary>
		/// BinaryKey and CertificatePath are both optional strings; nothing here requires either
		/// one or checks that only one is set.
		/// </summary>
		protected WixAttribute<WixAString> _wixaBinaryKey = new WixAttribute<WixAString>("BinaryKey", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaCertificatePath = new WixAttribute<WixAString>("CertificatePath", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
		protected WixAttribute<WixAYesNo> _wixaOverwrite = new WixAttribute<WixAYesNo>("Overwrite", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaPFXPassword = new WixAttribute<WixAString>("PFXPassword", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaRequest = new WixAttribute<WixAYesNo>("Request", WixAttributeNecessity.Optional);
		/// <summary>
		/// Typed with WixAEnum over WixAET_Certificate_StoreLocation rather than a plain string, as
		/// is StoreName with its own enum type.
		/// </summary>
		protected WixAttribute<WixAEnum<WixAET_Certificate_StoreLocation>> _wixaStoreLocation = new WixAttribute<WixAEnum<WixAET_Certificate_StoreLocation>>("StoreLocation", WixAttributeNecessity.Required);
		protected WixAttribute<WixAEnum<WixAET_Certificate_StoreName>> _wixaStoreName = new WixAttribute<WixAEnum<WixAET_Certificate_StoreName>>("StoreName", WixAttributeNecessity.Required);
		
		public WixCertificate(WixElementBase wixParent) : base(wixParent, "Certificate")
		{
			// Runs after the base constructor returns, so it overwrites any namespace the base
			// set, and code inside the base constructor still sees the earlier value.
			_xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
		}
		
		public WixAString ABinaryKey
		{
			get { return _wixaBinaryKey.Value; }
			set { _wixaBinaryKey.Value = value; }
		}
		
		public WixAString ACertificatePath
		{
			get { return _wixaCertificatePath.Value; }
			set { _wixaCertificatePath.Value = value; }
		}
		
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		
		public WixAString AName
		{
			get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}
		
		public WixAYesNo AOverwrite
		{
			get { return _wixaOverwrite.Value; }
			set { _wixaOverwrite.Value = value; }
		}
		
		public WixAString APFXPassword
		{
			get { return _wixaPFXPassword.Value; }
			set { _wixaPFXPassword.Value = value; }
		}
		
		public WixAYesNo ARequest
		{
			get { return _wixaRequest.Value; }
			set { _wixaRequest.Value = value; }
		}
		
		public WixAEnum<WixAET_Certificate_StoreLocation> AStoreLocation
		{
			get { return _wixaStoreLocation.Value; }
			set { _wixaStoreLocation.Value = value; }
		}
		
		public WixAEnum<WixAET_Certificate_StoreName> AStoreName
		{
			get { return _wixaStoreName.Value; }
			set { _wixaStoreName.Value = value; }
		}
	}
}
