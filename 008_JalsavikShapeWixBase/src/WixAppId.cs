/*
 * Models an AppId element whose id is a WixAGuid, holding Class children and eight attributes, all
 * marked Optional. Each attribute is a WixAttribute created with its name and necessity when the
 * object is built. Each A-prefixed property forwards get and set to that attribute's Value, so the
 * property and the field always show the same value. The WixClass children use the same WixAGuid
 * id type, and WixClass has its own AppId attribute of that type.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixAppId : WixElementWithIdBase<WixAGuid>
	{
		/// <summary>
		/// Declared with WixAGuid as the id type, the same type WixClass passes to
		/// WixElementWithIdBase.
		/// </summary>
		protected WixElementWithIdsList<WixClass, WixAGuid> _wixClass;
		protected override string[] _ElementOrderList
		{
			get
			{
				// "Class" is the same name WixClass passes to its base constructor.
				return new string[] { "Class" };
			}
		}
		protected WixAttribute<WixAYesNo> _wixaActivateAtStorage = new WixAttribute<WixAYesNo>("ActivateAtStorage", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaAdvertise = new WixAttribute<WixAYesNo>("Advertise", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaDllSurrogate = new WixAttribute<WixAString>("DllSurrogate", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaLocalService = new WixAttribute<WixAString>("LocalService", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaRemoteServerName = new WixAttribute<WixAString>("RemoteServerName", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaRunAsInteractiveUser = new WixAttribute<WixAYesNo>("RunAsInteractiveUser", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaServiceParameters = new WixAttribute<WixAString>("ServiceParameters", WixAttributeNecessity.Optional);
		
		public WixAppId(WixElementBase wixParent) : base(wixParent, "AppId") { }
		
		public WixElementWithIdsList<WixClass, WixAGuid> Class
		{
			get { return _wixClass; }
		}
		
		public WixAYesNo AActivateAtStorage
		{
			get { return _wixaActivateAtStorage.Value; }
			set { _wixaActivateAtStorage.Value = value; }
		}
		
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
		
		public WixAString ADllSurrogate
		{
			get { return _wixaDllSurrogate.Value; }
			set { _wixaDllSurrogate.Value = value; }
		}
		
		/// <summary>
		/// Hides the inherited AId with the same type and forwards both accessors to it, so reads
		/// and writes reach one stored value whether the object is seen as WixAppId or as its base
		/// type.
		/// </summary>
		public new WixAGuid AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		
		public WixAString ALocalService
		{
			get { return _wixaLocalService.Value; }
			set { _wixaLocalService.Value = value; }
		}
		
		public WixAString ARemoteServerName
		{
			get { return _wixaRemoteServerName.Value; }
			set { _wixaRemoteServerName.Value = value; }
		}
		
		public WixAYesNo ARunAsInteractiveUser
		{
			get { return _wixaRunAsInteractiveUser.Value; }
			set { _wixaRunAsInteractiveUser.Value = value; }
		}
		
		public WixAString AServiceParameters
		{
			get { return _wixaServiceParameters.Value; }
			set { _wixaServiceParameters.Value = value; }
		}
	}
}
