/*
 * Models the InstallExecuteSequence element as a WixElementBase subclass that holds one
 * WixElementsList for each of the 73 child action elements it may contain. Each protected list
 * field is exposed unchanged through a getter-only property of the same name, so callers work
 * through the lists but cannot replace one. The fields run alphabetically, while _ElementOrderList
 * gives the same 73 names in a different fixed sequence. The constructor only hands the parent and
 * the tag name to the base. Nothing in this class writes the list fields, so the properties pass
 * on whatever the fields hold.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix InstallExecuteSequence element
	/// </summary>
	public class WixInstallExecuteSequence : WixElementBase
	{
		#region Protected stuff
		/// <summary>
		/// Every field in this region follows one pattern: the type argument is Wix plus an element
		/// name, the field is _wix plus that name, the property is the bare name, and the order
		/// list holds the same name as a string. AllocateRegistrySpace is entry 19 of that list,
		/// right after InstallInitialize at 18, although it is the first field here.
		/// </summary>
		protected WixElementsList<WixAllocateRegistrySpace> _wixAllocateRegistrySpace;
		/// <summary>
		/// AppSearch is entry 7 in the order list, after FindRelatedProducts at 6 and before
		/// CCPSearch at 8.
		/// </summary>
		protected WixElementsList<WixAppSearch> _wixAppSearch;
		/// <summary>
		/// BindImage is entry 46, between PatchFiles at 45 and CreateShortcuts at 47.
		/// </summary>
		protected WixElementsList<WixBindImage> _wixBindImage;
		/// <summary>
		/// CCPSearch is entry 8 and RMCCPSearch is entry 9, so the two search names sit next to
		/// each other in the order list even though the fields are far apart here.
		/// </summary>
		protected WixElementsList<WixCCPSearch> _wixCCPSearch;
		/// <summary>
		/// CostFinalize comes before CostInitialize in this alphabetical field list, but the order
		/// list reverses them: CostInitialize is entry 11 and CostFinalize is 14, with FileCost at
		/// 12 and IsolateComponents at 13 between them.
		/// </summary>
		protected WixElementsList<WixCostFinalize> _wixCostFinalize;
		protected WixElementsList<WixCostInitialize> _wixCostInitialize;
		/// <summary>
		/// CreateFolders is entry 41, the first name after the removal block that ends with
		/// RemoveFolders at 40.
		/// </summary>
		protected WixElementsList<WixCreateFolders> _wixCreateFolders;
		protected WixElementsList<WixCreateShortcuts> _wixCreateShortcuts;
		/// <summary>
		/// Custom is entry 1, the first name in the order list, ahead of ScheduleReboot at 2 and
		/// ForceReboot at 3.
		/// </summary>
		protected WixElementsList<WixCustom> _wixCustom;
		/// <summary>
		/// DeleteServices is entry 24, directly after StopServices at 23.
		/// </summary>
		protected WixElementsList<WixDeleteServices> _wixDeleteServices;
		/// <summary>
		/// DisableRollback is entry 69, between RemoveExistingProducts at 68 and InstallExecute at
		/// 70.
		/// </summary>
		protected WixElementsList<WixDisableRollback> _wixDisableRollback;
		protected WixElementsList<WixDuplicateFiles> _wixDuplicateFiles;
		protected WixElementsList<WixFileCost> _wixFileCost;
		/// <summary>
		/// FindRelatedProducts is entry 6, after LaunchConditions at 5.
		/// </summary>
		protected WixElementsList<WixFindRelatedProducts> _wixFindRelatedProducts;
		/// <summary>
		/// ForceReboot is entry 3, so both reboot names come before ResolveSource at 4.
		/// </summary>
		protected WixElementsList<WixForceReboot> _wixForceReboot;
		/// <summary>
		/// InstallExecute is entry 70 and InstallExecuteAgain is entry 71, both after
		/// InstallFinalize at 67.
		/// </summary>
		protected WixElementsList<WixInstallExecute> _wixInstallExecute;
		protected WixElementsList<WixInstallExecuteAgain> _wixInstallExecuteAgain;
		/// <summary>
		/// InstallFiles is entry 43, after MoveFiles at 42 and before DuplicateFiles at 44 and
		/// PatchFiles at 45.
		/// </summary>
		protected WixElementsList<WixInstallFiles> _wixInstallFiles;
		/// <summary>
		/// InstallFinalize is entry 67. Only RemoveExistingProducts, DisableRollback,
		/// InstallExecute, InstallExecuteAgain and the two Msi names come after it.
		/// </summary>
		protected WixElementsList<WixInstallFinalize> _wixInstallFinalize;
		/// <summary>
		/// InstallInitialize is entry 18. Every name from AllocateRegistrySpace at 19 through
		/// PublishProduct at 66 lies between it and InstallFinalize at 67.
		/// </summary>
		protected WixElementsList<WixInstallInitialize> _wixInstallInitialize;
		protected WixElementsList<WixInstallODBC> _wixInstallODBC;
		protected WixElementsList<WixInstallServices> _wixInstallServices;
		/// <summary>
		/// InstallValidate is entry 17, the last name before InstallInitialize.
		/// </summary>
		protected WixElementsList<WixInstallValidate> _wixInstallValidate;
		protected WixElementsList<WixIsolateComponents> _wixIsolateComponents;
		protected WixElementsList<WixLaunchConditions> _wixLaunchConditions;
		protected WixElementsList<WixMigrateFeatureStates> _wixMigrateFeatureStates;
		protected WixElementsList<WixMoveFiles> _wixMoveFiles;
		/// <summary>
		/// MsiPublishAssemblies is entry 72 and MsiUnpublishAssemblies is entry 73, the final two
		/// names in the order list.
		/// </summary>
		protected WixElementsList<WixMsiPublishAssemblies> _wixMsiPublishAssemblies;
		protected WixElementsList<WixMsiUnpublishAssemblies> _wixMsiUnpublishAssemblies;
		protected WixElementsList<WixPatchFiles> _wixPatchFiles;
		protected WixElementsList<WixProcessComponents> _wixProcessComponents;
		protected WixElementsList<WixPublishComponents> _wixPublishComponents;
		protected WixElementsList<WixPublishFeatures> _wixPublishFeatures;
		protected WixElementsList<WixPublishProduct> _wixPublishProduct;
		protected WixElementsList<WixRegisterClassInfo> _wixRegisterClassInfo;
		/// <summary>
		/// RegisterComPlus is entry 59. Its counterpart UnregisterComPlus is entry 25, in the
		/// earlier removal block.
		/// </summary>
		protected WixElementsList<WixRegisterComPlus> _wixRegisterComPlus;
		protected WixElementsList<WixRegisterExtensionInfo> _wixRegisterExtensionInfo;
		protected WixElementsList<WixRegisterFonts> _wixRegisterFonts;
		protected WixElementsList<WixRegisterMIMEInfo> _wixRegisterMIMEInfo;
		protected WixElementsList<WixRegisterProduct> _wixRegisterProduct;
		protected WixElementsList<WixRegisterProgIdInfo> _wixRegisterProgIdInfo;
		protected WixElementsList<WixRegisterTypeLibraries> _wixRegisterTypeLibraries;
		/// <summary>
		/// RegisterUser is entry 62, after StartServices at 61 and before RegisterProduct at 63.
		/// </summary>
		protected WixElementsList<WixRegisterUser> _wixRegisterUser;
		protected WixElementsList<WixRemoveDuplicateFiles> _wixRemoveDuplicateFiles;
		protected WixElementsList<WixRemoveEnvironmentStrings> _wixRemoveEnvironmentStrings;
		/// <summary>
		/// RemoveExistingProducts is entry 68, directly after InstallFinalize at 67.
		/// </summary>
		protected WixElementsList<WixRemoveExistingProducts> _wixRemoveExistingProducts;
		/// <summary>
		/// RemoveFiles is entry 39, after RemoveDuplicateFiles at 38 and before RemoveFolders at
		/// 40.
		/// </summary>
		protected WixElementsList<WixRemoveFiles> _wixRemoveFiles;
		protected WixElementsList<WixRemoveFolders> _wixRemoveFolders;
		protected WixElementsList<WixRemoveIniValues> _wixRemoveIniValues;
		protected WixElementsList<WixRemoveODBC> _wixRemoveODBC;
		/// <summary>
		/// RemoveRegistryValues is entry 30. WriteRegistryValues, which writes the same kind of
		/// data, is entry 52.
		/// </summary>
		protected WixElementsList<WixRemoveRegistryValues> _wixRemoveRegistryValues;
		protected WixElementsList<WixRemoveShortcuts> _wixRemoveShortcuts;
		/// <summary>
		/// ResolveSource is entry 4 here, right after ForceReboot. In WixInstallUISequence the same
		/// name sits at entry 13, between IsolateComponents and CostFinalize.
		/// </summary>
		protected WixElementsList<WixResolveSource> _wixResolveSource;
		protected WixElementsList<WixRMCCPSearch> _wixRMCCPSearch;
		/// <summary>
		/// ScheduleReboot is entry 2, after Custom.
		/// </summary>
		protected WixElementsList<WixScheduleReboot> _wixScheduleReboot;
		protected WixElementsList<WixSelfRegModules> _wixSelfRegModules;
		protected WixElementsList<WixSelfUnregModules> _wixSelfUnregModules;
		/// <summary>
		/// SetODBCFolders is entry 15, between CostFinalize at 14 and MigrateFeatureStates at 16.
		/// </summary>
		protected WixElementsList<WixSetODBCFolders> _wixSetODBCFolders;
		/// <summary>
		/// StartServices is entry 61 and StopServices is entry 23, so the order list puts stopping
		/// services well before starting them.
		/// </summary>
		protected WixElementsList<WixStartServices> _wixStartServices;
		protected WixElementsList<WixStopServices> _wixStopServices;
		protected WixElementsList<WixUnpublishComponents> _wixUnpublishComponents;
		/// <summary>
		/// UnpublishFeatures is entry 22, after UnpublishComponents at 21. PublishFeatures comes
		/// much later at 65.
		/// </summary>
		protected WixElementsList<WixUnpublishFeatures> _wixUnpublishFeatures;
		protected WixElementsList<WixUnregisterClassInfo> _wixUnregisterClassInfo;
		protected WixElementsList<WixUnregisterComPlus> _wixUnregisterComPlus;
		protected WixElementsList<WixUnregisterExtensionInfo> _wixUnregisterExtensionInfo;
		protected WixElementsList<WixUnregisterFonts> _wixUnregisterFonts;
		protected WixElementsList<WixUnregisterMIMEInfo> _wixUnregisterMIMEInfo;
		protected WixElementsList<WixUnregisterProgIdInfo> _wixUnregisterProgIdInfo;
		protected WixElementsList<WixUnregisterTypeLibraries> _wixUnregisterTypeLibraries;
		/// <summary>
		/// ValidateProductID is entry 10, the last search-group name before CostInitialize at 11.
		/// </summary>
		protected WixElementsList<WixValidateProductID> _wixValidateProductID;
		protected WixElementsList<WixWriteEnvironmentStrings> _wixWriteEnvironmentStrings;
		protected WixElementsList<WixWriteIniValues> _wixWriteIniValues;
		/// <summary>
		/// WriteRegistryValues is entry 52, the first of the three write names, with WriteIniValues
		/// at 53 and WriteEnvironmentStrings at 54.
		/// </summary>
		protected WixElementsList<WixWriteRegistryValues> _wixWriteRegistryValues;
		#endregion
		/// <summary>
		/// Overrides the base member, so WixElementBase code that reads it through the base type
		/// gets this sequence's names. Its position in each entry is what distinguishes it from the
		/// alphabetical field order.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			// Each get builds a new array, so a caller that changes the returned array does not
			// affect any later call.
			get
			{
				// The 73 names fall into these runs: the three names Custom, ScheduleReboot and
				// ForceReboot at 1–3; the search and costing names from ResolveSource at 4 to
				// InstallValidate at 17; InstallInitialize at 18; the unpublish, stop, unregister
				// and remove names from 21 to 40; the create, write, register and publish names
				// from 41 to 66; and InstallFinalize at 67 followed by six trailing names. A list
				// field added to the class has no place here until its name is added.
				return new string[]
					{
						"Custom",
						"ScheduleReboot",
						"ForceReboot",
						"ResolveSource",
						"LaunchConditions",
						"FindRelatedProducts",
						"AppSearch",
						"CCPSearch",
						"RMCCPSearch",
						"ValidateProductID",
						"CostInitialize",
						"FileCost",
						"IsolateComponents",
						"CostFinalize",
						"SetODBCFolders",
						"MigrateFeatureStates",
						"InstallValidate",
						"InstallInitialize",
						"AllocateRegistrySpace",
						"ProcessComponents",
						"UnpublishComponents",
						"UnpublishFeatures",
						"StopServices",
						"DeleteServices",
						"UnregisterComPlus",
						"SelfUnregModules",
						"UnregisterTypeLibraries",
						"RemoveODBC",
						"UnregisterFonts",
						"RemoveRegistryValues",
						"UnregisterClassInfo",
						"UnregisterExtensionInfo",
						"UnregisterProgIdInfo",
						"UnregisterMIMEInfo",
						"RemoveIniValues",
						"RemoveShortcuts",
						"RemoveEnvironmentStrings",
						"RemoveDuplicateFiles",
						"RemoveFiles",
						"RemoveFolders",
						"CreateFolders",
						"MoveFiles",
						"InstallFiles",
						"DuplicateFiles",
						"PatchFiles",
						"BindImage",
						"CreateShortcuts",
						"RegisterClassInfo",
						"RegisterExtensionInfo",
						"RegisterProgIdInfo",
						"RegisterMIMEInfo",
						"WriteRegistryValues",
						"WriteIniValues",
						"WriteEnvironmentStrings",
						"RegisterFonts",
						"InstallODBC",
						"RegisterTypeLibraries",
						"SelfRegModules",
						"RegisterComPlus",
						"InstallServices",
						"StartServices",
						"RegisterUser",
						"RegisterProduct",
						"PublishComponents",
						"PublishFeatures",
						"PublishProduct",
						"InstallFinalize",
						"RemoveExistingProducts",
						"DisableRollback",
						"InstallExecute",
						"InstallExecuteAgain",
						"MsiPublishAssemblies",
						"MsiUnpublishAssemblies"
					};
			}
		}

		/// <summary>
		/// Passes the parent element and the fixed tag name InstallExecuteSequence to the base
		/// constructor. None of the list fields is set here.
		/// </summary>
		public WixInstallExecuteSequence(WixElementBase wixParent)
			: base(wixParent, "InstallExecuteSequence")
		{ }

		#region Public members

		/// <summary>
		/// AllocateRegistrySpace list
		/// </summary>
		public WixElementsList<WixAllocateRegistrySpace> AllocateRegistrySpace { get { return _wixAllocateRegistrySpace; } }

		/// <summary>
		/// AppSearch list
		/// </summary>
		public WixElementsList<WixAppSearch> AppSearch { get { return _wixAppSearch; } }

		/// <summary>
		/// BindImage list
		/// </summary>
		public WixElementsList<WixBindImage> BindImage { get { return _wixBindImage; } }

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
		/// CreateFolders list
		/// </summary>
		public WixElementsList<WixCreateFolders> CreateFolders { get { return _wixCreateFolders; } }

		/// <summary>
		/// CreateShortcuts list
		/// </summary>
		public WixElementsList<WixCreateShortcuts> CreateShortcuts { get { return _wixCreateShortcuts; } }

		/// <summary>
		/// Custom list
		/// </summary>
		public WixElementsList<WixCustom> Custom { get { return _wixCustom; } }

		/// <summary>
		/// DeleteServices list
		/// </summary>
		public WixElementsList<WixDeleteServices> DeleteServices { get { return _wixDeleteServices; } }

		/// <summary>
		/// DisableRollback list
		/// </summary>
		public WixElementsList<WixDisableRollback> DisableRollback { get { return _wixDisableRollback; } }

		/// <summary>
		/// DuplicateFiles list
		/// </summary>
		public WixElementsList<WixDuplicateFiles> DuplicateFiles { get { return _wixDuplicateFiles; } }

		/// <summary>
		/// FileCost list
		/// </summary>
		public WixElementsList<WixFileCost> FileCost { get { return _wixFileCost; } }

		/// <summary>
		/// FindRelatedProducts list
		/// </summary>
		public WixElementsList<WixFindRelatedProducts> FindRelatedProducts { get { return _wixFindRelatedProducts; } }

		/// <summary>
		/// ForceReboot list
		/// </summary>
		public WixElementsList<WixForceReboot> ForceReboot { get { return _wixForceReboot; } }

		/// <summary>
		/// InstallExecute list
		/// </summary>
		public WixElementsList<WixInstallExecute> InstallExecute { get { return _wixInstallExecute; } }

		/// <summary>
		/// InstallExecuteAgain list
		/// </summary>
		public WixElementsList<WixInstallExecuteAgain> InstallExecuteAgain { get { return _wixInstallExecuteAgain; } }

		/// <summary>
		/// InstallFiles list
		/// </summary>
		public WixElementsList<WixInstallFiles> InstallFiles { get { return _wixInstallFiles; } }

		/// <summary>
		/// InstallFinalize list
		/// </summary>
		public WixElementsList<WixInstallFinalize> InstallFinalize { get { return _wixInstallFinalize; } }

		/// <summary>
		/// InstallInitialize list
		/// </summary>
		public WixElementsList<WixInstallInitialize> InstallInitialize { get { return _wixInstallInitialize; } }

		/// <summary>
		/// InstallODBC list
		/// </summary>
		public WixElementsList<WixInstallODBC> InstallODBC { get { return _wixInstallODBC; } }

		/// <summary>
		/// InstallServices list
		/// </summary>
		public WixElementsList<WixInstallServices> InstallServices { get { return _wixInstallServices; } }

		/// <summary>
		/// InstallValidate list
		/// </summary>
		public WixElementsList<WixInstallValidate> InstallValidate { get { return _wixInstallValidate; } }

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
		/// MoveFiles list
		/// </summary>
		public WixElementsList<WixMoveFiles> MoveFiles { get { return _wixMoveFiles; } }

		/// <summary>
		/// MsiPublishAssemblies list
		/// </summary>
		public WixElementsList<WixMsiPublishAssemblies> MsiPublishAssemblies { get { return _wixMsiPublishAssemblies; } }

		/// <summary>
		/// MsiUnpublishAssemblies list
		/// </summary>
		public WixElementsList<WixMsiUnpublishAssemblies> MsiUnpublishAssemblies { get { return _wixMsiUnpublishAssemblies; } }

		/// <summary>
		/// PatchFiles list
		/// </summary>
		public WixElementsList<WixPatchFiles> PatchFiles { get { return _wixPatchFiles; } }

		/// <summary>
		/// ProcessComponents list
		/// </summary>
		public WixElementsList<WixProcessComponents> ProcessComponents { get { return _wixProcessComponents; } }

		/// <summary>
		/// PublishComponents list
		/// </summary>
		public WixElementsList<WixPublishComponents> PublishComponents { get { return _wixPublishComponents; } }

		/// <summary>
		/// PublishFeatures list
		/// </summary>
		public WixElementsList<WixPublishFeatures> PublishFeatures { get { return _wixPublishFeatures; } }

		/// <summary>
		/// PublishProduct list
		/// </summary>
		public WixElementsList<WixPublishProduct> PublishProduct { get { return _wixPublishProduct; } }

		/// <summary>
		/// RegisterClassInfo list
		/// </summary>
		public WixElementsList<WixRegisterClassInfo> RegisterClassInfo { get { return _wixRegisterClassInfo; } }

		/// <summary>
		/// RegisterComPlus list
		/// </summary>
		public WixElementsList<WixRegisterComPlus> RegisterComPlus { get { return _wixRegisterComPlus; } }

		/// <summary>
		/// RegisterExtensionInfo list
		/// </summary>
		public WixElementsList<WixRegisterExtensionInfo> RegisterExtensionInfo { get { return _wixRegisterExtensionInfo; } }

		/// <summary>
		/// RegisterFonts list
		/// </summary>
		public WixElementsList<WixRegisterFonts> RegisterFonts { get { return _wixRegisterFonts; } }

		/// <summary>
		/// RegisterMIMEInfo list
		/// </summary>
		public WixElementsList<WixRegisterMIMEInfo> RegisterMIMEInfo { get { return _wixRegisterMIMEInfo; } }

		/// <summary>
		/// RegisterProduct list
		/// </summary>
		public WixElementsList<WixRegisterProduct> RegisterProduct { get { return _wixRegisterProduct; } }

		/// <summary>
		/// RegisterProgIdInfo list
		/// </summary>
		public WixElementsList<WixRegisterProgIdInfo> RegisterProgIdInfo { get { return _wixRegisterProgIdInfo; } }

		/// <summary>
		/// RegisterTypeLibraries list
		/// </summary>
		public WixElementsList<WixRegisterTypeLibraries> RegisterTypeLibraries { get { return _wixRegisterTypeLibraries; } }

		/// <summary>
		/// RegisterUser list
		/// </summary>
		public WixElementsList<WixRegisterUser> RegisterUser { get { return _wixRegisterUser; } }

		/// <summary>
		/// RemoveDuplicateFiles list
		/// </summary>
		public WixElementsList<WixRemoveDuplicateFiles> RemoveDuplicateFiles { get { return _wixRemoveDuplicateFiles; } }

		/// <summary>
		/// RemoveEnvironmentStrings list
		/// </summary>
		public WixElementsList<WixRemoveEnvironmentStrings> RemoveEnvironmentStrings { get { return _wixRemoveEnvironmentStrings; } }

		/// <summary>
		/// RemoveExistingProducts list
		/// </summary>
		public WixElementsList<WixRemoveExistingProducts> RemoveExistingProducts { get { return _wixRemoveExistingProducts; } }

		/// <summary>
		/// RemoveFiles list
		/// </summary>
		public WixElementsList<WixRemoveFiles> RemoveFiles { get { return _wixRemoveFiles; } }

		/// <summary>
		/// RemoveFolders list
		/// </summary>
		public WixElementsList<WixRemoveFolders> RemoveFolders { get { return _wixRemoveFolders; } }

		/// <summary>
		/// RemoveIniValues list
		/// </summary>
		public WixElementsList<WixRemoveIniValues> RemoveIniValues { get { return _wixRemoveIniValues; } }

		/// <summary>
		/// RemoveODBC list
		/// </summary>
		public WixElementsList<WixRemoveODBC> RemoveODBC { get { return _wixRemoveODBC; } }

		/// <summary>
		/// RemoveRegistryValues list
		/// </summary>
		public WixElementsList<WixRemoveRegistryValues> RemoveRegistryValues { get { return _wixRemoveRegistryValues; } }

		/// <summary>
		/// RemoveShortcuts list
		/// </summary>
		public WixElementsList<WixRemoveShortcuts> RemoveShortcuts { get { return _wixRemoveShortcuts; } }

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
		/// SelfRegModules list
		/// </summary>
		public WixElementsList<WixSelfRegModules> SelfRegModules { get { return _wixSelfRegModules; } }

		/// <summary>
		/// SelfUnregModules list
		/// </summary>
		public WixElementsList<WixSelfUnregModules> SelfUnregModules { get { return _wixSelfUnregModules; } }

		/// <summary>
		/// SetODBCFolders list
		/// </summary>
		public WixElementsList<WixSetODBCFolders> SetODBCFolders { get { return _wixSetODBCFolders; } }

		/// <summary>
		/// StartServices list
		/// </summary>
		public WixElementsList<WixStartServices> StartServices { get { return _wixStartServices; } }

		/// <summary>
		/// StopServices list
		/// </summary>
		public WixElementsList<WixStopServices> StopServices { get { return _wixStopServices; } }

		/// <summary>
		/// UnpublishComponents list
		/// </summary>
		public WixElementsList<WixUnpublishComponents> UnpublishComponents { get { return _wixUnpublishComponents; } }

		/// <summary>
		/// UnpublishFeatures list
		/// </summary>
		public WixElementsList<WixUnpublishFeatures> UnpublishFeatures { get { return _wixUnpublishFeatures; } }

		/// <summary>
		/// UnregisterClassInfo list
		/// </summary>
		public WixElementsList<WixUnregisterClassInfo> UnregisterClassInfo { get { return _wixUnregisterClassInfo; } }

		/// <summary>
		/// UnregisterComPlus list
		/// </summary>
		public WixElementsList<WixUnregisterComPlus> UnregisterComPlus { get { return _wixUnregisterComPlus; } }

		/// <summary>
		/// UnregisterExtensionInfo list
		/// </summary>
		public WixElementsList<WixUnregisterExtensionInfo> UnregisterExtensionInfo { get { return _wixUnregisterExtensionInfo; } }

		/// <summary>
		/// UnregisterFonts list
		/// </summary>
		public WixElementsList<WixUnregisterFonts> UnregisterFonts { get { return _wixUnregisterFonts; } }

		/// <summary>
		/// UnregisterMIMEInfo list
		/// </summary>
		public WixElementsList<WixUnregisterMIMEInfo> UnregisterMIMEInfo { get { return _wixUnregisterMIMEInfo; } }

		/// <summary>
		/// UnregisterProgIdInfo list
		/// </summary>
		public WixElementsList<WixUnregisterProgIdInfo> UnregisterProgIdInfo { get { return _wixUnregisterProgIdInfo; } }

		/// <summary>
		/// UnregisterTypeLibraries list
		/// </summary>
		public WixElementsList<WixUnregisterTypeLibraries> UnregisterTypeLibraries { get { return _wixUnregisterTypeLibraries; } }

		/// <summary>
		/// ValidateProductID list
		/// </summary>
		public WixElementsList<WixValidateProductID> ValidateProductID { get { return _wixValidateProductID; } }

		/// <summary>
		/// WriteEnvironmentStrings list
		/// </summary>
		public WixElementsList<WixWriteEnvironmentStrings> WriteEnvironmentStrings { get { return _wixWriteEnvironmentStrings; } }

		/// <summary>
		/// WriteIniValues list
		/// </summary>
		public WixElementsList<WixWriteIniValues> WriteIniValues { get { return _wixWriteIniValues; } }

		/// <summary>
		/// WriteRegistryValues list
		/// </summary>
		public WixElementsList<WixWriteRegistryValues> WriteRegistryValues { get { return _wixWriteRegistryValues; } }

		#endregion
	}
}
