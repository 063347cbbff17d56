/*
 * Binds installer action names to element classes. Each class in the standard region adds no
 * members; it only forwards its parent and a fixed name string to WixElementActionSequenceBase or
 * WixElementActionModuleSequenceBase, so all of its attributes and behavior come from those bases.
 * Show, in the custom region, derives from WixElementSequenceBase instead and declares its own
 * Dialog and OnExit attributes. When a class is held in a WixElementsList or
 * WixElementWithIdsList, it is built by reflection through a public constructor taking exactly one
 * WixElementBase, which is first called with a null parent just to read the element name.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
#region Standard WixAction elements

	/// <summary>
	/// The classes are listed in roughly alphabetical order, with both bases mixed together. The
	/// base class is the only thing that separates the two groups here, so check the base, not the
	/// position, when adding or moving an action.
	/// </summary>
	public class WixAllocateRegistrySpace : WixElementActionSequenceBase
	{
		/// <summary>
		/// wixParent is passed through unchecked, and the list classes call this constructor once
		/// with null just to read ElementName. The constructor must therefore keep its single
		/// WixElementBase parameter and must not depend on the parent.
		/// </summary>
		public WixAllocateRegistrySpace(WixElementBase wixParent) : base(wixParent, "AllocateRegistrySpace") {}
	}

	/// <summary>
	/// First of the classes built on WixElementActionModuleSequenceBase; its constructor has the
	/// same shape as the others, so only the base differs.
	/// </summary>
	public class WixAppSearch : WixElementActionModuleSequenceBase
	{
		public WixAppSearch(WixElementBase wixParent) : base(wixParent, "AppSearch") {}
	}

	public class WixBindImage : WixElementActionSequenceBase
	{
		public WixBindImage(WixElementBase wixParent) : base(wixParent, "BindImage") {}
	}

	public class WixCCPSearch : WixElementActionModuleSequenceBase
	{
		public WixCCPSearch(WixElementBase wixParent) : base(wixParent, "CCPSearch") {}
	}

	/// <summary>
	/// WixAdminExecuteSequence keeps a WixElementsList of this type, so this constructor's
	/// signature is what that list's reflection lookup finds.
	/// </summary>
	public class WixCostFinalize : WixElementActionSequenceBase
	{
		public WixCostFinalize(WixElementBase wixParent) : base(wixParent, "CostFinalize") {}
	}

	public class WixCostInitialize : WixElementActionSequenceBase
	{
		public WixCostInitialize(WixElementBase wixParent) : base(wixParent, "CostInitialize") {}
	}

	public class WixCreateFolders : WixElementActionSequenceBase
	{
		public WixCreateFolders(WixElementBase wixParent) : base(wixParent, "CreateFolders") {}
	}

	public class WixCreateShortcuts : WixElementActionSequenceBase
	{
		public WixCreateShortcuts(WixElementBase wixParent) : base(wixParent, "CreateShortcuts") {}
	}

	/// <summary>
	/// DeleteServices, InstallServices, StartServices and StopServices are separate sequence-base
	/// classes with separate names, so a list of one kind never holds the others.
	/// </summary>
	public class WixDeleteServices : WixElementActionSequenceBase
	{
		public WixDeleteServices(WixElementBase wixParent) : base(wixParent, "DeleteServices") {}
	}

	public class WixDisableRollback : WixElementActionModuleSequenceBase
	{
		public WixDisableRollback(WixElementBase wixParent) : base(wixParent, "DisableRollback") {}
	}

	public class WixDuplicateFiles : WixElementActionSequenceBase
	{
		public WixDuplicateFiles(WixElementBase wixParent) : base(wixParent, "DuplicateFiles") {}
	}

	public class WixExecuteAction : WixElementActionSequenceBase
	{
		public WixExecuteAction(WixElementBase wixParent) : base(wixParent, "ExecuteAction") {}
	}

	public class WixFileCost : WixElementActionSequenceBase
	{
		public WixFileCost(WixElementBase wixParent) : base(wixParent, "FileCost") {}
	}

	public class WixFindRelatedProducts : WixElementActionModuleSequenceBase
	{
		public WixFindRelatedProducts(WixElementBase wixParent) : base(wixParent, "FindRelatedProducts") {}
	}

	public class WixForceReboot : WixElementActionModuleSequenceBase
	{
		public WixForceReboot(WixElementBase wixParent) : base(wixParent, "ForceReboot") {}
	}

	/// <summary>
	/// WixAdminExecuteSequence lists "InstallAdminPackage" in its order array between
	/// "InstallInitialize" and "InstallFiles". The string passed here and that entry name the same
	/// element, so renaming one without the other leaves them out of step.
	/// </summary>
	public class WixInstallAdminPackage : WixElementActionSequenceBase
	{
		public WixInstallAdminPackage(WixElementBase wixParent) : base(wixParent, "InstallAdminPackage") {}
	}

	public class WixInstallExecute : WixElementActionModuleSequenceBase
	{
		public WixInstallExecute(WixElementBase wixParent) : base(wixParent, "InstallExecute") {}
	}

	/// <summary>
	/// InstallExecute and InstallExecuteAgain are otherwise identical but pass different names, so
	/// a list of one never holds the other.
	/// </summary>
	public class WixInstallExecuteAgain : WixElementActionModuleSequenceBase
	{
		public WixInstallExecuteAgain(WixElementBase wixParent) : base(wixParent, "InstallExecuteAgain") {}
	}

	public class WixInstallFiles : WixElementActionSequenceBase
	{
		public WixInstallFiles(WixElementBase wixParent) : base(wixParent, "InstallFiles") {}
	}

	public class WixInstallFinalize : WixElementActionSequenceBase
	{
		public WixInstallFinalize(WixElementBase wixParent) : base(wixParent, "InstallFinalize") {}
	}

	public class WixInstallInitialize : WixElementActionSequenceBase
	{
		public WixInstallInitialize(WixElementBase wixParent) : base(wixParent, "InstallInitialize") {}
	}

	public class WixInstallODBC : WixElementActionSequenceBase
	{
		public WixInstallODBC(WixElementBase wixParent) : base(wixParent, "InstallODBC") {}
	}


	public class WixInstallServices : WixElementActionSequenceBase
	{
		public WixInstallServices(WixElementBase wixParent) : base(wixParent, "InstallServices") {}
	}

	public class WixInstallValidate : WixElementActionSequenceBase
	{
		public WixInstallValidate(WixElementBase wixParent) : base(wixParent, "InstallValidate") {}
	}

	public class WixIsolateComponents : WixElementActionSequenceBase
	{
		public WixIsolateComponents(WixElementBase wixParent) : base(wixParent, "IsolateComponents") {}
	}

	/// <summary>
	/// Built on the module sequence base, yet also held by WixAdminExecuteSequence, whose lists mix
	/// both base kinds.
	/// </summary>
	public class WixLaunchConditions : WixElementActionModuleSequenceBase
	{
		public WixLaunchConditions(WixElementBase wixParent) : base(wixParent, "LaunchConditions") {}
	}

	public class WixMigrateFeatureStates : WixElementActionSequenceBase
	{
		public WixMigrateFeatureStates(WixElementBase wixParent) : base(wixParent, "MigrateFeatureStates") {}
	}

	public class WixMoveFiles : WixElementActionSequenceBase
	{
		public WixMoveFiles(WixElementBase wixParent) : base(wixParent, "MoveFiles") {}
	}

	/// <summary>
	/// Paired actions such as MsiPublishAssemblies and MsiUnpublishAssemblies are separate types on
	/// WixElementActionSequenceBase; nothing in this code links a pair.
	/// </summary>
	public class WixMsiPublishAssemblies : WixElementActionSequenceBase
	{
		public WixMsiPublishAssemblies(WixElementBase wixParent) : base(wixParent, "MsiPublishAssemblies") {}
	}
	
	public class WixMsiUnpublishAssemblies : WixElementActionSequenceBase
	{
		public WixMsiUnpublishAssemblies(WixElementBase wixParent) : base(wixParent, "MsiUnpublishAssemblies") {}
	}

	public class WixPatchFiles : WixElementActionSequenceBase
	{
		public WixPatchFiles(WixElementBase wixParent) : base(wixParent, "PatchFiles") {}
	}

	public class WixProcessComponents : WixElementActionSequenceBase
	{
		public WixProcessComponents(WixElementBase wixParent) : base(wixParent, "ProcessComponents") {}
	}

	public class WixPublishComponents : WixElementActionSequenceBase
	{
		public WixPublishComponents(WixElementBase wixParent) : base(wixParent, "PublishComponents") {}
	}

	public class WixPublishFeatures : WixElementActionSequenceBase
	{
		public WixPublishFeatures(WixElementBase wixParent) : base(wixParent, "PublishFeatures") {}
	}

	public class WixPublishProduct : WixElementActionSequenceBase
	{
		public WixPublishProduct(WixElementBase wixParent) : base(wixParent, "PublishProduct") {}
	}

	public class WixRegisterClassInfo : WixElementActionSequenceBase
	{
		public WixRegisterClassInfo(WixElementBase wixParent) : base(wixParent, "RegisterClassInfo") {}
	}

	public class WixRegisterComPlus : WixElementActionSequenceBase
	{
		public WixRegisterComPlus(WixElementBase wixParent) : base(wixParent, "RegisterComPlus") {}
	}
	
	public class WixRegisterExtensionInfo : WixElementActionSequenceBase
	{
		public WixRegisterExtensionInfo(WixElementBase wixParent) : base(wixParent, "RegisterExtensionInfo") {}
	}

	public class WixRegisterFonts : WixElementActionSequenceBase
	{
		public WixRegisterFonts(WixElementBase wixParent) : base(wixParent, "RegisterFonts") {}
	}

	public class WixRegisterMIMEInfo : WixElementActionSequenceBase
	{
		public WixRegisterMIMEInfo(WixElementBase wixParent) : base(wixParent, "RegisterMIMEInfo") {}
	}
	public class WixRegisterProduct : WixElementActionSequenceBase
	{
		public WixRegisterProduct(WixElementBase wixParent) : base(wixParent, "RegisterProduct") {}
	}
	public class WixRegisterProgIdInfo : WixElementActionSequenceBase
	{
		public WixRegisterProgIdInfo(WixElementBase wixParent) : base(wixParent, "RegisterProgIdInfo") {}
	}
	public class WixRegisterTypeLibraries : WixElementActionSequenceBase
	{
		public WixRegisterTypeLibraries(WixElementBase wixParent) : base(wixParent, "RegisterTypeLibraries") {}
	}
	public class WixRegisterUser : WixElementActionSequenceBase
	{
		public WixRegisterUser(WixElementBase wixParent) : base(wixParent, "RegisterUser") {}
	}
	public class WixRemoveDuplicateFiles : WixElementActionSequenceBase
	{
		public WixRemoveDuplicateFiles(WixElementBase wixParent) : base(wixParent, "RemoveDuplicateFiles") {}
	}
	public class WixRemoveEnvironmentStrings : WixElementActionSequenceBase
	{
		public WixRemoveEnvironmentStrings(WixElementBase wixParent) : base(wixParent, "RemoveEnvironmentStrings") {}
	}
	/// <summary>
	/// One of the module-sequence actions, alongside FindRelatedProducts; like every class in the
	/// standard region, it forwards only its parent and its name.
	/// </summary>
	public class WixRemoveExistingProducts : WixElementActionModuleSequenceBase
	{
		public WixRemoveExistingProducts(WixElementBase wixParent) : base(wixParent, "RemoveExistingProducts") {}
	}
	public class WixRemoveFiles : WixElementActionSequenceBase
	{
		public WixRemoveFiles(WixElementBase wixParent) : base(wixParent, "RemoveFiles") {}
	}
	public class WixRemoveFolders : WixElementActionSequenceBase
	{
		public WixRemoveFolders(WixElementBase wixParent) : base(wixParent, "RemoveFolders") {}
	}
	public class WixRemoveIniValues : WixElementActionSequenceBase
	{
		public WixRemoveIniValues(WixElementBase wixParent) : base(wixParent, "RemoveIniValues") {}
	}
	public class WixRemoveODBC : WixElementActionSequenceBase
	{
		public WixRemoveODBC(WixElementBase wixParent) : base(wixParent, "RemoveODBC") {}
	}
	public class WixRemoveRegistryValues : WixElementActionSequenceBase
	{
		public WixRemoveRegistryValues(WixElementBase wixParent) : base(wixParent, "RemoveRegistryValues") {}
	}
	public class WixRemoveShortcuts : WixElementActionSequenceBase
	{
		public WixRemoveShortcuts(WixElementBase wixParent) : base(wixParent, "RemoveShortcuts") {}
	}
	/// <summary>
	/// Last entry in WixAdminExecuteSequence's order array; like LaunchConditions, it is a
	/// module-sequence action held in that sequence's lists.
	/// </summary>
	public class WixResolveSource : WixElementActionModuleSequenceBase
	{
		public WixResolveSource(WixElementBase wixParent) : base(wixParent, "ResolveSource") {}
	}
	/// <summary>
	/// RMCCPSearch and CCPSearch are separate classes with separate names, both on the module
	/// sequence base.
	/// </summary>
	public class WixRMCCPSearch : WixElementActionModuleSequenceBase
	{
		public WixRMCCPSearch(WixElementBase wixParent) : base(wixParent, "RMCCPSearch") {}
	}
	/// <summary>
	/// ScheduleReboot and ForceReboot share the module sequence base and differ only in the name
	/// string they pass.
	/// </summary>
	public class WixScheduleReboot : WixElementActionModuleSequenceBase
	{
		public WixScheduleReboot(WixElementBase wixParent) : base(wixParent, "ScheduleReboot") {}
	}
	public class WixSelfRegModules : WixElementActionSequenceBase
	{
		public WixSelfRegModules(WixElementBase wixParent) : base(wixParent, "SelfRegModules") {}
	}
	public class WixSelfUnregModules : WixElementActionSequenceBase
	{
		public WixSelfUnregModules(WixElementBase wixParent) : base(wixParent, "SelfUnregModules") {}
	}
	public class WixSetODBCFolders : WixElementActionSequenceBase
	{
		public WixSetODBCFolders(WixElementBase wixParent) : base(wixParent, "SetODBCFolders") {}
	}
	public class WixStartServices : WixElementActionSequenceBase
	{
		public WixStartServices(WixElementBase wixParent) : base(wixParent, "StartServices") {}
	}
	public class WixStopServices : WixElementActionSequenceBase
	{
		public WixStopServices(WixElementBase wixParent) : base(wixParent, "StopServices") {}
	}
	public class WixUnpublishComponents : WixElementActionSequenceBase
	{
		public WixUnpublishComponents(WixElementBase wixParent) : base(wixParent, "UnpublishComponents") {}
	}
	public class WixUnpublishFeatures : WixElementActionSequenceBase
	{
		public WixUnpublishFeatures(WixElementBase wixParent) : base(wixParent, "UnpublishFeatures") {}
	}
	public class WixUnregisterClassInfo : WixElementActionSequenceBase
	{
		public WixUnregisterClassInfo(WixElementBase wixParent) : base(wixParent, "UnregisterClassInfo") {}
	}
	public class WixUnregisterComPlus : WixElementActionSequenceBase
	{
		public WixUnregisterComPlus(WixElementBase wixParent) : base(wixParent, "UnregisterComPlus") {}
	}
	public class WixUnregisterExtensionInfo : WixElementActionSequenceBase
	{
		public WixUnregisterExtensionInfo(WixElementBase wixParent) : base(wixParent, "UnregisterExtensionInfo") {}
	}
	public class WixUnregisterFonts : WixElementActionSequenceBase
	{
		public WixUnregisterFonts(WixElementBase wixParent) : base(wixParent, "UnregisterFonts") {}
	}
	public class WixUnregisterMIMEInfo : WixElementActionSequenceBase
	{
		public WixUnregisterMIMEInfo(WixElementBase wixParent) : base(wixParent, "UnregisterMIMEInfo") {}
	}
	public class WixUnregisterProgIdInfo : WixElementActionSequenceBase
	{
		public WixUnregisterProgIdInfo(WixElementBase wixParent) : base(wixParent, "UnregisterProgIdInfo") {}
	}
	public class WixUnregisterTypeLibraries : WixElementActionSequenceBase
	{
		public WixUnregisterTypeLibraries(WixElementBase wixParent) : base(wixParent, "UnregisterTypeLibraries") {}
	}
	public class WixValidateProductID : WixElementActionSequenceBase
	{
		public WixValidateProductID(WixElementBase wixParent) : base(wixParent, "ValidateProductID") {}
	}
	public class WixWriteEnvironmentStrings : WixElementActionSequenceBase
	{
		public WixWriteEnvironmentStrings(WixElementBase wixParent) : base(wixParent, "WriteEnvironmentStrings") {}
	}
	public class WixWriteIniValues : WixElementActionSequenceBase
	{
		public WixWriteIniValues(WixElementBase wixParent) : base(wixParent, "WriteIniValues") {}
	}
	public class WixWriteRegistryValues : WixElementActionSequenceBase
	{
		/// <summary>
		/// Last standard action. Any new action class needs the same public single-parameter
		/// constructor, or the list classes' reflection lookup finds nothing to call.
		/// </summary>
		public WixWriteRegistryValues(WixElementBase wixParent) : base(wixParent, "WriteRegistryValues") {}
	}

#endregion

#region Custom WixAction elements
	
	/// <summary>
	/// Action Element Name

	/// Type: WixAString
	/// Property: The name of the dialog to show.


	/// OnExit

	/// Type: WixAEnum<WixAET_Custom_OnExit>
	/// Property: Specifies event that causes a user interface set to terminate execution. This sets the value of ONEXIT property.
	/// </summary>
	public class WixShow : WixElementSequenceBase
	{
		/// <summary>
		/// Dialog is declared Required. ADialog reads and writes this attribute's Value directly
		/// with no check of its own, so any enforcement of the requirement rests on the flag stored
		/// here.
		/// </summary>
		protected WixAttribute<WixAString> _wixaDialog = new WixAttribute<WixAString>("Dialog", WixAttributeNecessity.Required);
		/// <summary>
		/// Optional OnExit attribute whose value is typed by the WixAET_Custom_OnExit enum wrapper;
		/// AOnExit forwards to its Value the same way ADialog does.
		/// </summary>
		protected WixAttribute<WixAEnum<WixAET_Custom_OnExit>> _wixaOnExit = new WixAttribute<WixAEnum<WixAET_Custom_OnExit>>("OnExit", WixAttributeNecessity.Optional);

		/// <summary>
		/// Unlike the action classes, Show derives from WixElementSequenceBase and passes "Show",
		/// so it is told apart from the standard actions by both type and name.
		/// </summary>
		public WixShow(WixElementBase wixParent) : base(wixParent, "Show") { }

		/// <summary>
		/// Constant false that ignores the element's state and attribute values.
		/// </summary>
		public override bool HasSuppress()
		{
			return false;
		}
		/// <summary>
		/// Constant true, the opposite of the suppress answer above; neither answer depends on the
		/// Dialog or OnExit values.
		/// </summary>
		public override bool HasBeforeAndAfterAndOverridable()
		{
			return true;
		}

		/// <summary>
		/// Action Element Name
		/// Property: The name of the dialog to show.
		/// </summary>
		public WixAString ADialog { get { return _wixaDialog.Value; } set { _wixaDialog.Value = value; } }

		/// <summary>
		/// Property: Specifies event that causes a user interface set to terminate execution. This sets the value of ONEXIT property.
		/// </summary>
		public WixAEnum<WixAET_Custom_OnExit> AOnExit { get { return _wixaOnExit.Value; } set { _wixaOnExit.Value = value; } }
	}

#endregion
}
