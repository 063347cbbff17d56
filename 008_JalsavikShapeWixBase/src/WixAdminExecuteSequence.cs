/*
 * Models the admin execute sequence as a WixElementBase with one typed list per allowed child
 * element and a name array that fixes their order. The base constructor receives the parent and
 * the element name. Each list is reached through a read-only property named after its element, so
 * callers add or load entries through that list rather than replacing it. The order array and the
 * eleven list fields name the same eleven elements.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixAdminExecuteSequence : WixElementBase
	{
		protected override string[] _ElementOrderList
		{
            // A new array is built on each get, so writing into a returned array can't change the
            // order. The array order (Custom first, then CostInitialize, FileCost, CostFinalize
            // and so on) differs from the alphabetical field order, so array entries and list
            // fields have to be kept in step by name, not position.
            get { return new string[] { "Custom", "CostInitialize", "FileCost", "CostFinalize", "InstallValidate", "InstallInitialize", "InstallAdminPackage", "InstallFiles", "InstallFinalize", "LaunchConditions", "ResolveSource" }; }
		}

		protected WixElementsList<WixCostFinalize> _wixCostFinalize;
		protected WixElementsList<WixCostInitialize> _wixCostInitialize;
		protected WixElementsList<WixCustom> _wixCustom;
		protected WixElementsList<WixFileCost> _wixFileCost;
		protected WixElementsList<WixInstallAdminPackage> _wixInstallAdminPackage;
		protected WixElementsList<WixInstallFiles> _wixInstallFiles;
		protected WixElementsList<WixInstallFinalize> _wixInstallFinalize;
		protected WixElementsList<WixInstallInitialize> _wixInstallInitialize;
		protected WixElementsList<WixInstallValidate> _wixInstallValidate;
		protected WixElementsList<WixLaunchConditions> _wixLaunchConditions;
		protected WixElementsList<WixResolveSource> _wixResolveSource;

		public WixAdminExecuteSequence(WixElementBase wixParent)
			: base(wixParent, "AdminExecuteSequence")
		{
        }

		/// <summary>
		/// Every property here only returns its field, with no creation or null check of its own.
		/// </summary>
		public WixElementsList<WixCostFinalize> CostFinalize
		{
			get
			{
				return _wixCostFinalize;
			}
		}

		public WixElementsList<WixCostInitialize> CostInitialize
		{
			get
			{
				return _wixCostInitialize;
			}
		}

		public WixElementsList<WixCustom> Custom		
		{
			get
			{
				return _wixCustom;
			}
		}

		public WixElementsList<WixFileCost> FileCost
		{
			get
			{
				return _wixFileCost;
			}
		}

		public WixElementsList<WixInstallAdminPackage> InstallAdminPackage
		{
			get
			{
				return _wixInstallAdminPackage;
			}
		}

		public WixElementsList<WixInstallFiles> InstallFiles
		{
			get
			{
				return _wixInstallFiles;
			}
		}

		public WixElementsList<WixInstallFinalize> InstallFinalize
		{
			get
			{
				return _wixInstallFinalize;
			}
		}

		public WixElementsList<WixInstallInitialize> InstallInitialize
		{
			get
			{
				return _wixInstallInitialize;
			}
		}

		public WixElementsList<WixInstallValidate> InstallValidate
		{
			get
			{
				return _wixInstallValidate;
			}
		}

		public WixElementsList<WixLaunchConditions> LaunchConditions
		{
			get
			{
				return _wixLaunchConditions;
			}
		}

		public WixElementsList<WixResolveSource> ResolveSource
		{
			get
			{
				return _wixResolveSource;
			}
		}
	}
}
