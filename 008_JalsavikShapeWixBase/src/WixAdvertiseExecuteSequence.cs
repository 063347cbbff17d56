/*
 * Models the AdvertiseExecuteSequence element with fifteen typed child lists, one per action kind,
 * attached under the parent passed to the constructor. Its layout follows AdminUISequence: the
 * base constructor receives the parent and the element name, each property hands back its
 * protected list field, and the overridden array names the child kinds in their stated order.
 * Several kinds, such as CostInitialize, CostFinalize and Custom, use the same element classes as
 * AdminUISequence, so a change to one of those classes affects both sequences.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixAdvertiseExecuteSequence : WixElementBase
	{
		protected WixElementsList<WixCostFinalize> _wixCostFinalize;
		protected WixElementsList<WixCostInitialize> _wixCostInitialize;
		protected WixElementsList<WixCreateShortcuts> _wixCreateShortcuts;
		protected WixElementsList<WixCustom> _wixCustom;
		protected WixElementsList<WixInstallFinalize> _wixInstallFinalize;
		protected WixElementsList<WixInstallInitialize> _wixInstallInitialize;
		protected WixElementsList<WixInstallValidate> _wixInstallValidate;
		protected WixElementsList<WixMsiPublishAssemblies> _wixMsiPublishAssemblies;
		protected WixElementsList<WixPublishComponents> _wixPublishComponents;
		protected WixElementsList<WixPublishFeatures> _wixPublishFeatures;
		protected WixElementsList<WixPublishProduct> _wixPublishProduct;
		protected WixElementsList<WixRegisterClassInfo> _wixRegisterClassInfo;
		protected WixElementsList<WixRegisterExtensionInfo> _wixRegisterExtensionInfo;
		protected WixElementsList<WixRegisterMIMEInfo> _wixRegisterMIMEInfo;
		protected WixElementsList<WixRegisterProgIdInfo> _wixRegisterProgIdInfo;
		/// <summary>
		/// A fresh array is built per read, with fifteen names matching the fifteen list fields one
		/// to one. The order is not alphabetical: CostInitialize comes before CostFinalize, the
		/// four Register entries sit between CreateShortcuts and the Publish entries, and
		/// MsiPublishAssemblies comes last, after InstallFinalize.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] { "CostInitialize", "CostFinalize", "Custom", "InstallValidate", "InstallInitialize", "CreateShortcuts", "RegisterClassInfo", "RegisterExtensionInfo", "RegisterMIMEInfo", "RegisterProgIdInfo", "PublishComponents", "PublishFeatures", "PublishProduct", "InstallFinalize", "MsiPublishAssemblies" };
			}
		}
		
		/// <summary>
		/// Only the element name differs from the AdminUISequence constructor, and no field is set
		/// here.
		/// </summary>
		public WixAdvertiseExecuteSequence(WixElementBase wixParent) : base(wixParent, "AdvertiseExecuteSequence") { }
		
		public WixElementsList<WixCostFinalize> CostFinalize
		{
			get { return _wixCostFinalize; }
		}
		
		public WixElementsList<WixCostInitialize> CostInitialize
		{
			get { return _wixCostInitialize; }
		}
		
		public WixElementsList<WixCreateShortcuts> CreateShortcuts
		{
			get { return _wixCreateShortcuts; }
		}
		
		public WixElementsList<WixCustom> Custom
		{
			get { return _wixCustom; }
		}
		
		public WixElementsList<WixInstallFinalize> InstallFinalize
		{
			get { return _wixInstallFinalize; }
		}
		
		public WixElementsList<WixInstallInitialize> InstallInitialize
		{
			get { return _wixInstallInitialize; }
		}
		
		public WixElementsList<WixInstallValidate> InstallValidate
		{
			get { return _wixInstallValidate; }
		}
		
		public WixElementsList<WixMsiPublishAssemblies> MsiPublishAssemblies
		{
			get { return _wixMsiPublishAssemblies; }
		}
		
		public WixElementsList<WixPublishComponents> PublishComponents
		{
			get { return _wixPublishComponents; }
		}
		
		public WixElementsList<WixPublishFeatures> PublishFeatures
		{
			get { return _wixPublishFeatures; }
		}
		
		public WixElementsList<WixPublishProduct> PublishProduct
		{
			get { return _wixPublishProduct; }
		}
		
		public WixElementsList<WixRegisterClassInfo> RegisterClassInfo
		{
			get { return _wixRegisterClassInfo; }
		}
		
		public WixElementsList<WixRegisterExtensionInfo> RegisterExtensionInfo
		{
			get { return _wixRegisterExtensionInfo; }
		}
		
		public WixElementsList<WixRegisterMIMEInfo> RegisterMIMEInfo
		{
			get { return _wixRegisterMIMEInfo; }
		}
		
		public WixElementsList<WixRegisterProgIdInfo> RegisterProgIdInfo
		{
			get { return _wixRegisterProgIdInfo; }
		}
	}
}
