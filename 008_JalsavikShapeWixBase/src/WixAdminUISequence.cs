/*
 * Models the AdminUISequence element as a node under a parent WixElementBase, holding one typed
 * child list for each action kind it may contain. The constructor passes the parent and the
 * element name to the base class. Each read-only property returns its matching protected list
 * field as is, so callers add or inspect children through the list rather than through this class.
 * The overridden name array states the order of those child kinds, which differs from the
 * alphabetical order of the fields.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixAdminUISequence : WixElementBase
	{
		protected WixElementsList<WixCostFinalize> _wixCostFinalize;
		protected WixElementsList<WixCostInitialize> _wixCostInitialize;
		protected WixElementsList<WixCustom> _wixCustom;
		protected WixElementsList<WixExecuteAction> _wixExecuteAction;
		protected WixElementsList<WixFileCost> _wixFileCost;
		protected WixElementsList<WixInstallAdminPackage> _wixInstallAdminPackage;
		protected WixElementsList<WixInstallFiles> _wixInstallFiles;
		protected WixElementsList<WixInstallFinalize> _wixInstallFinalize;
		protected WixElementsList<WixInstallInitialize> _wixInstallInitialize;
		protected WixElementsList<WixInstallValidate> _wixInstallValidate;
		protected WixElementsList<WixLaunchConditions> _wixLaunchConditions;
		protected WixElementsList<WixShow> _wixShow;
		/// <summary>
		/// A new array is built on every read, so a caller that changes the returned array does not
		/// change later results. It holds exactly one name per list field, twelve in all, and each
		/// name equals the matching property name; keep the two in step when adding a child kind.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] { "Custom", "Show", "CostInitialize", "FileCost", "CostFinalize", "ExecuteAction", "InstallValidate", "InstallInitialize", "InstallAdminPackage", "InstallFiles", "InstallFinalize", "LaunchConditions" };
			}
		}
		
		public WixAdminUISequence(WixElementBase wixParent) : base(wixParent, "AdminUISequence") { }
		
		public WixElementsList<WixCostFinalize> CostFinalize
		{
			get { return _wixCostFinalize; }
		}
		
		public WixElementsList<WixCostInitialize> CostInitialize
		{
			get { return _wixCostInitialize; }
		}
		
		public WixElementsList<WixCustom> Custom
		{
			get { return _wixCustom; }
		}
		
		public WixElementsList<WixExecuteAction> ExecuteAction
		{
			get { return _wixExecuteAction; }
		}
		
		public WixElementsList<WixFileCost> FileCost
		{
			get { return _wixFileCost; }
		}
		
		public WixElementsList<WixInstallAdminPackage> InstallAdminPackage
		{
			get { return _wixInstallAdminPackage; }
		}
		
		public WixElementsList<WixInstallFiles> InstallFiles
		{
			get { return _wixInstallFiles; }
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
		
		public WixElementsList<WixLaunchConditions> LaunchConditions
		{
			get { return _wixLaunchConditions; }
		}
		
		public WixElementsList<WixShow> Show
		{
			get { return _wixShow; }
		}
	}
}
