/*
 * Models the InstallUISequence element in the same way as the execute sequence: 16 protected
 * WixElementsList fields, each exposed through a getter-only property of the same name, and an
 * _ElementOrderList override that gives the same 16 names in a fixed non-alphabetical sequence.
 * The constructor passes only the parent and the tag name to the base. ExecuteAction and Show
 * occur only here and not in the execute sequence, which in turn has many names this class lacks.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix InstallUISequence element
	/// </summary>
	public class WixInstallUISequence : WixElementBase
	{
		#region Protected stuff
		protected WixElementsList<WixAppSearch> _wixAppSearch;
		protected WixElementsList<WixCCPSearch> _wixCCPSearch;
		protected WixElementsList<WixCostFinalize> _wixCostFinalize;
		protected WixElementsList<WixCostInitialize> _wixCostInitialize;
		protected WixElementsList<WixCustom> _wixCustom;
		/// <summary>
		/// ExecuteAction is entry 16, the final name in this class's order list.
		/// </summary>
		protected WixElementsList<WixExecuteAction> _wixExecuteAction;
		protected WixElementsList<WixFileCost> _wixFileCost;
		protected WixElementsList<WixFindRelatedProducts> _wixFindRelatedProducts;
		protected WixElementsList<WixIsolateComponents> _wixIsolateComponents;
		protected WixElementsList<WixLaunchConditions> _wixLaunchConditions;
		protected WixElementsList<WixMigrateFeatureStates> _wixMigrateFeatureStates;
		/// <summary>
		/// ResolveSource is entry 13 here, between IsolateComponents at 12 and CostFinalize at 14,
		/// not near the start as in WixInstallExecuteSequence.
		/// </summary>
		protected WixElementsList<WixResolveSource> _wixResolveSource;
		protected WixElementsList<WixRMCCPSearch> _wixRMCCPSearch;
		protected WixElementsList<WixScheduleReboot> _wixScheduleReboot;
		/// <summary>
		/// Show is entry 2, directly after Custom and ahead of ScheduleReboot at 3.
		/// </summary>
		protected WixElementsList<WixShow> _wixShow;
		protected WixElementsList<WixValidateProductID> _wixValidateProductID;
		#endregion
		/// <summary>
		/// Returns a fresh array on each get, listing all 16 field names once each in the sequence
		/// Custom, Show, ScheduleReboot, then launch and search names, costing,
		/// MigrateFeatureStates and finally ExecuteAction.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[]
					{
						"Custom",
						"Show",
						"ScheduleReboot",
						"LaunchConditions",
						"FindRelatedProducts",
						"AppSearch",
						"CCPSearch",
						"RMCCPSearch",
						"ValidateProductID",
						"CostInitialize",
						"FileCost",
						"IsolateComponents",
						"ResolveSource",
						"CostFinalize",
						"MigrateFeatureStates",
						"ExecuteAction"
					};
			}
		}

		/// <summary>
		/// Supplies the tag name InstallUISequence to the base. No list field is set here.
		/// </summary>
		public WixInstallUISequence(WixElementBase wixParent)
			: base(wixParent, "InstallUISequence")
		{ }

		#region Public members

		/// <summary>
		/// AppSearch list
		/// </summary>
		public WixElementsList<WixAppSearch> AppSearch { get { return _wixAppSearch; } }

		/// <summary>
		/// CCPSearch list
		/// </summary>
		public WixElementsList<WixCCPSearch> CCPSearch { get { return _wixCCPSearch; } }

		/// <summary>
		/// CostFinalize list
		/// </summary>
		public WixElementsList<WixCostFinalize> CostFinalize { get { return _wixCostFinalize; } }

		/// <summary>
		/// CostInitialize list
		/// </summary>
		public WixElementsList<WixCostInitialize> CostInitialize { get { return _wixCostInitialize; } }

		/// <summary>
		/// Custom list
		/// </summary>
		public WixElementsList<WixCustom> Custom { get { return _wixCustom; } }

		/// <summary>
		/// ExecuteAction list
		/// </summary>
		public WixElementsList<WixExecuteAction> ExecuteAction { get { return _wixExecuteAction; } }

		/// <summary>
		/// FileCost list
		/// </summary>
		public WixElementsList<WixFileCost> FileCost { get { return _wixFileCost; } }

		/// <summary>
		/// FindRelatedProducts list
		/// </summary>
		public WixElementsList<WixFindRelatedProducts> FindRelatedProducts { get { return _wixFindRelatedProducts; } }

		/// <summary>
		/// IsolateComponents list
		/// </summary>
		public WixElementsList<WixIsolateComponents> IsolateComponents { get { return _wixIsolateComponents; } }

		/// <summary>
		/// LaunchConditions list
		/// </summary>
		public WixElementsList<WixLaunchConditions> LaunchConditions { get { return _wixLaunchConditions; } }

		/// <summary>
		/// MigrateFeatureStates list
		/// </summary>
		public WixElementsList<WixMigrateFeatureStates> MigrateFeatureStates { get { return _wixMigrateFeatureStates; } }

		/// <summary>
		/// ResolveSource list
		/// </summary>
		public WixElementsList<WixResolveSource> ResolveSource { get { return _wixResolveSource; } }

		/// <summary>
		/// RMCCPSearch list
		/// </summary>
		public WixElementsList<WixRMCCPSearch> RMCCPSearch { get { return _wixRMCCPSearch; } }

		/// <summary>
		/// ScheduleReboot list
		/// </summary>
		public WixElementsList<WixScheduleReboot> ScheduleReboot { get { return _wixScheduleReboot; } }

		/// <summary>
		/// Show list
		/// </summary>
		public WixElementsList<WixShow> Show { get { return _wixShow; } }

		/// <summary>
		/// ValidateProductID list
		/// </summary>
		public WixElementsList<WixValidateProductID> ValidateProductID { get { return _wixValidateProductID; } }

		#endregion
	}
}
