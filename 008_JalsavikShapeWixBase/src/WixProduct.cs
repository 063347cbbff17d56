/*
 * Models a Product element as a typed object. It has one field per allowed child kind, an ordered
 * list of child element names, and named attribute objects wrapped by A-prefixed properties. Child
 * lists come in two shapes: WixElementsList for children with no id type, and
 * WixElementWithIdsList, whose second type argument is the child's id attribute type. The
 * sequences and Package are single references. Every public member passes straight through: list
 * properties return the stored field, and attribute properties read or write the Value of the
 * matching WixAttribute, so all state lives in those fields and in the base class.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Derives from WixElementWithIdBase&lt;WixAGuid&gt;, so this element's own Id is a WixAGuid,
	/// while most child lists below key their children by WixAString.
	/// </summary>
	public class WixProduct : WixElementWithIdBase<WixAGuid>
	{
		/// <summary>
		/// AppId children are keyed by WixAGuid, as are Upgrade children; those are the only two
		/// GUID-keyed lists here.
		/// </summary>
		protected WixElementWithIdsList<WixAppId, WixAGuid> _wixAppId;
		protected WixElementWithIdsList<WixBinary, WixAString> _wixBinary;
		protected WixElementWithIdsList<WixCloseApplication, WixAString> _wixCloseApplication;
		/// <summary>
		/// WixElementsList takes no id type argument, so ComplianceCheck, Condition, CustomAction
		/// and the other plain lists hold children that are not keyed by an id at this level.
		/// </summary>
		protected WixElementsList<WixComplianceCheck> _wixComplianceCheck;
		protected WixElementWithIdsList<WixComPlusApplication, WixAString> _wixComPlusApplication;
		protected WixElementWithIdsList<WixComPlusApplicationRole, WixAString> _wixComPlusApplicationRole;
		protected WixElementWithIdsList<WixComPlusPartition, WixAString> _wixComPlusPartition;
		protected WixElementWithIdsList<WixComPlusPartitionRole, WixAString> _wixComPlusPartitionRole;
		protected WixElementWithIdsList<WixComponent, WixAString> _wixComponent;
		protected WixElementWithIdsList<WixComponentGroup, WixAString> _wixComponentGroup;
		protected WixElementsList<WixCondition> _wixCondition;
		protected WixElementsList<WixCustomAction> _wixCustomAction;
		protected WixElementWithIdsList<WixCustomActionRef, WixAString> _wixCustomActionRef;
		protected WixElementWithIdsList<WixCustomTable, WixAString> _wixCustomTable;
		protected WixElementWithIdsList<WixDirectory, WixAString> _wixDirectory;
		protected WixElementWithIdsList<WixDirectoryRef, WixAString> _wixDirectoryRef;
		protected WixElementWithIdsList<WixEmbeddedChainer, WixAString> _wixEmbeddedChainer;
		protected WixElementWithIdsList<WixEmbeddedChainerRef, WixAString> _wixEmbeddedChainerRef;
		protected WixElementWithIdsList<WixEnsureTable, WixAString> _wixEnsureTable;
		protected WixElementWithIdsList<WixFeature, WixAString> _wixFeature;
		protected WixElementWithIdsList<WixFeatureGroupRef, WixAString> _wixFeatureGroupRef;
		protected WixElementWithIdsList<WixFeatureRef, WixAString> _wixFeatureRef;
		protected WixElementWithIdsList<WixGroup, WixAString> _wixGroup;
		protected WixElementWithIdsList<WixHelpCollectionRef, WixAString> _wixHelpCollectionRef;
		protected WixElementWithIdsList<WixHelpFilter, WixAString> _wixHelpFilter;
		protected WixElementWithIdsList<WixIcon, WixAString> _wixIcon;
		protected WixElementsList<WixInstanceTransforms> _wixInstanceTransforms;
		/// <summary>
		/// Media is the only child list here keyed by an integer id (WixAInt) rather than a string
		/// or GUID.
		/// </summary>
		protected WixElementWithIdsList<WixMedia, WixAInt> _wixMedia;
		protected WixElementsList<WixPackageCertificates> _wixPackageCertificates;
		protected WixElementsList<WixPatchCertificates> _wixPatchCertificates;
		/// <summary>
		/// The id type argument matches the id type the child declares for itself: WixProperty
		/// derives from WixElementWithIdBase&lt;WixAString&gt;, so this list uses WixAString.
		/// </summary>
		protected WixElementWithIdsList<WixProperty, WixAString> _wixProperty;
		protected WixElementWithIdsList<WixPropertyRef, WixAString> _wixPropertyRef;
		protected WixElementsList<WixSetDirectory> _wixSetDirectory;
		protected WixElementsList<WixSetProperty> _wixSetProperty;
		protected WixElementsList<WixSFPCatalog> _wixSFPCatalog;
		protected WixElementWithIdsList<WixSqlDatabase, WixAString> _wixSqlDatabase;
		protected WixElementsList<WixSymbolPath> _wixSymbolPath;
		/// <summary>
		/// UI is held in a plain list while UIRef is keyed by WixAString, so the two are stored and
		/// looked up differently.
		/// </summary>
		protected WixElementsList<WixUI> _wixUI;
		protected WixElementWithIdsList<WixUIRef, WixAString> _wixUIRef;
		protected WixElementWithIdsList<WixUpgrade, WixAGuid> _wixUpgrade;
		protected WixElementWithIdsList<WixUser, WixAString> _wixUser;
		protected WixElementWithIdsList<WixWebApplication, WixAString> _wixWebApplication;
		protected WixElementWithIdsList<WixWebAppPool, WixAString> _wixWebAppPool;
		protected WixElementWithIdsList<WixWebDirProperties, WixAString> _wixWebDirProperties;
		protected WixElementWithIdsList<WixWebLog, WixAString> _wixWebLog;
		protected WixElementWithIdsList<WixWebSite, WixAString> _wixWebSite;
		protected WixElementWithIdsList<WixWixVariable, WixAString> _wixWixVariable;
		/// <summary>
		/// The five sequence elements and Package are single references rather than lists, so a
		/// product holds at most one of each.
		/// </summary>
		protected WixAdminExecuteSequence _wixAdminExecuteSequence;
		protected WixAdminUISequence _wixAdminUISequence;
		protected WixAdvertiseExecuteSequence _wixAdvertiseExecuteSequence;
		protected WixInstallExecuteSequence _wixInstallExecuteSequence;
		protected WixInstallUISequence _wixInstallUISequence;
		/// <summary>
		/// Package is declared last among the fields but is the first name in _ElementOrderList.
		/// </summary>
		protected WixPackage _wixPackage;

		/// <summary>
		/// Names the child elements in a fixed order, with one entry for each of the 53 child
		/// fields above. The order is neither the field declaration order nor alphabetic:
		/// FeatureRef comes before FeatureGroupRef, and the ComPlus, Help and Web entries come
		/// after the five sequences.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			// A new array is built on every read, so a caller that changes the returned array does
			// not affect the next read. Each entry spells a child's element name exactly as that
			// child passes it to its base constructor; for example, WixProperty passes "Property"
			// and WixPropertyRef passes "PropertyRef".
			get { return new string[] { "Package", "AppId", "Binary", "ComplianceCheck", "Component", "ComponentGroup", "Condition", "CustomAction", "CustomActionRef", "CustomTable", "Directory", "DirectoryRef", "EmbeddedChainer", "EmbeddedChainerRef", "EnsureTable", "Feature", "FeatureRef", "FeatureGroupRef", "Icon", "InstanceTransforms", "Media", "PackageCertificates", "PatchCertificates", "Property", "PropertyRef", "SetDirectory", "SetProperty", "SFPCatalog", "SymbolPath", "UI", "UIRef", "Upgrade", "WixVariable", "InstallExecuteSequence", "InstallUISequence", "AdminExecuteSequence", "AdminUISequence", "AdvertiseExecuteSequence", "ComPlusPartition", "ComPlusPartitionRole", "ComPlusApplication", "ComPlusApplicationRole", "HelpFilter", "HelpCollectionRef", "CloseApplication", "Group", "User", "WebDirProperties", "WebAppPool", "WebApplication", "WebSite", "WebLog", "SqlDatabase" }; }
		}

		/// <summary>
		/// Field initializers run before the base constructor call, so these attribute objects
		/// already exist while base(wixParent, "Product") executes. The first argument is the
		/// attribute name; Codepage and UpgradeCode are Optional, and the other four are Required.
		/// </summary>
		protected WixAttribute<WixAString> _wixaCodepage = new WixAttribute<WixAString>("Codepage", WixAttributeNecessity.Optional);
		/// <summary>
		/// Language is a WixALocalizableInt, not a WixAInt, which is the same type WixRadioButton
		/// uses for its size and position.
		/// </summary>
		protected WixAttribute<WixALocalizableInt> _wixaLanguage = new WixAttribute<WixALocalizableInt>("Language", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaManufacturer = new WixAttribute<WixAString>("Manufacturer", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
		/// <summary>
		/// UpgradeCode is a WixAGuid, the same type as the product's own Id.
		/// </summary>
		protected WixAttribute<WixAGuid> _wixaUpgradeCode = new WixAttribute<WixAGuid>("UpgradeCode", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaVersion = new WixAttribute<WixAString>("Version", WixAttributeNecessity.Required);

		/// <summary>
		/// Passes "Product" as the element name. The body is empty, so all setup comes from the
		/// field initializers and the base constructor.
		/// </summary>
		public WixProduct( WixElementBase wixParent ) : base(wixParent, "Product")
		{
		}

		/// <summary>
		/// Each list property returns the field itself, with no copy and no null check, so callers
		/// act on the same list object this element stores.
		/// </summary>
		public WixElementWithIdsList<WixAppId, WixAGuid> AppId { get { return _wixAppId; } }
		public WixElementWithIdsList<WixBinary, WixAString> Binary { get { return _wixBinary; } }
		public WixElementWithIdsList<WixCloseApplication, WixAString> CloseApplication { get { return _wixCloseApplication; } }
		public WixElementsList<WixComplianceCheck> ComplianceCheck { get { return _wixComplianceCheck; } }
		public WixElementWithIdsList<WixComPlusApplication, WixAString> ComPlusApplication { get { return _wixComPlusApplication; } }
		public WixElementWithIdsList<WixComPlusApplicationRole, WixAString> ComPlusApplicationRole { get { return _wixComPlusApplicationRole; } }
		public WixElementWithIdsList<WixComPlusPartition, WixAString> ComPlusPartition { get { return _wixComPlusPartition; } }
		public WixElementWithIdsList<WixComPlusPartitionRole, WixAString> ComPlusPartitionRole { get { return _wixComPlusPartitionRole; } }
		public WixElementWithIdsList<WixComponent, WixAString> Component { get { return _wixComponent; } }
		public WixElementWithIdsList<WixComponentGroup, WixAString> ComponentGroup { get { return _wixComponentGroup; } }
		public WixElementsList<WixCondition> Condition { get { return _wixCondition; } }
		public WixElementsList<WixCustomAction> CustomAction { get { return _wixCustomAction; } }
		public WixElementWithIdsList<WixCustomActionRef, WixAString> CustomActionRef { get { return _wixCustomActionRef; } }
		public WixElementWithIdsList<WixCustomTable, WixAString> CustomTable { get { return _wixCustomTable; } }
		public WixElementWithIdsList<WixDirectory, WixAString> Directory { get { return _wixDirectory; } }
		public WixElementWithIdsList<WixDirectoryRef, WixAString> DirectoryRef { get { return _wixDirectoryRef; } }
		public WixElementWithIdsList<WixEmbeddedChainer, WixAString> EmbeddedChainer { get { return _wixEmbeddedChainer; } }
		public WixElementWithIdsList<WixEmbeddedChainerRef, WixAString> EmbeddedChainerRef { get { return _wixEmbeddedChainerRef; } }
		public WixElementWithIdsList<WixEnsureTable, WixAString> EnsureTable { get { return _wixEnsureTable; } }
		public WixElementWithIdsList<WixFeature, WixAString> Feature { get { return _wixFeature; } }
		public WixElementWithIdsList<WixFeatureGroupRef, WixAString> FeatureGroupRef { get { return _wixFeatureGroupRef; } }
		public WixElementWithIdsList<WixFeatureRef, WixAString> FeatureRef { get { return _wixFeatureRef; } }
		public WixElementWithIdsList<WixGroup, WixAString> Group { get { return _wixGroup; } }
		public WixElementWithIdsList<WixHelpCollectionRef, WixAString> HelpCollectionRef { get { return _wixHelpCollectionRef; } }
		public WixElementWithIdsList<WixHelpFilter, WixAString> HelpFilter { get { return _wixHelpFilter; } }
		public WixElementWithIdsList<WixIcon, WixAString> Icon { get { return _wixIcon; } }
		public WixElementsList<WixInstanceTransforms> InstanceTransforms { get { return _wixInstanceTransforms; } }
		public WixElementWithIdsList<WixMedia, WixAInt> Media { get { return _wixMedia; } }
		public WixElementsList<WixPackageCertificates> PackageCertificates { get { return _wixPackageCertificates; } }
		public WixElementsList<WixPatchCertificates> PatchCertificates { get { return _wixPatchCertificates; } }
		public WixElementWithIdsList<WixProperty, WixAString> Property { get { return _wixProperty; } }
		public WixElementWithIdsList<WixPropertyRef, WixAString> PropertyRef { get { return _wixPropertyRef; } }
		public WixElementsList<WixSetDirectory> SetDirectory { get { return _wixSetDirectory; } }
		public WixElementsList<WixSetProperty> SetProperty { get { return _wixSetProperty; } }
		public WixElementsList<WixSFPCatalog> SFPCatalog { get { return _wixSFPCatalog; } }
		public WixElementWithIdsList<WixSqlDatabase, WixAString> SqlDatabase { get { return _wixSqlDatabase; } }
		public WixElementsList<WixSymbolPath> SymbolPath { get { return _wixSymbolPath; } }
		public WixElementsList<WixUI> UI { get { return _wixUI; } }
		public WixElementWithIdsList<WixUIRef, WixAString> UIRef { get { return _wixUIRef; } }
		public WixElementWithIdsList<WixUpgrade, WixAGuid> Upgrade { get { return _wixUpgrade; } }
		public WixElementWithIdsList<WixUser, WixAString> User { get { return _wixUser; } }
		public WixElementWithIdsList<WixWebApplication, WixAString> WebApplication { get { return _wixWebApplication; } }
		public WixElementWithIdsList<WixWebAppPool, WixAString> WebAppPool { get { return _wixWebAppPool; } }
		public WixElementWithIdsList<WixWebDirProperties, WixAString> WebDirProperties { get { return _wixWebDirProperties; } }
		public WixElementWithIdsList<WixWebLog, WixAString> WebLog { get { return _wixWebLog; } }
		public WixElementWithIdsList<WixWebSite, WixAString> WebSite { get { return _wixWebSite; } }
		public WixElementWithIdsList<WixWixVariable, WixAString> WixVariable { get { return _wixWixVariable; } }
		/// <summary>
		/// The sequence and Package properties are get-only, so callers can work on the referenced
		/// element but cannot replace it from outside.
		/// </summary>
		public WixAdminExecuteSequence AdminExecuteSequence { get { return _wixAdminExecuteSequence; } }
		public WixAdminUISequence AdminUISequence { get { return _wixAdminUISequence; } }
		public WixAdvertiseExecuteSequence AdvertiseExecuteSequence { get { return _wixAdvertiseExecuteSequence; } }
		public WixInstallExecuteSequence InstallExecuteSequence { get { return _wixInstallExecuteSequence; } }
		public WixInstallUISequence InstallUISequence { get { return _wixInstallUISequence; } }
		public WixPackage Package { get { return _wixPackage; } }

		/// <summary>
		/// Each A-prefixed property reads or writes only the Value of its WixAttribute field. The
		/// WixAttribute object is not replaced here, so its name and necessity stay as set at
		/// construction.
		/// </summary>
		public WixAString ACodepage
		{
			get { return _wixaCodepage.Value; }
			set { _wixaCodepage.Value = value; }
		}

		/// <summary>
		/// Redeclared with new to expose the id as WixAGuid. Both accessors forward to base.AId, so
		/// this property and the base member share one stored value.
		/// </summary>
		public new WixAGuid AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}

		/// <summary>
		/// Typed as WixALocalizableInt to match _wixaLanguage; the value is stored as given, and
		/// this class does no conversion or range check.
		/// </summary>
		public WixALocalizableInt ALanguage
		{
			get { return _wixaLanguage.Value; }
			set { _wixaLanguage.Value = value; }
		}

		public WixAString AManufacturer
		{
			get { return _wixaManufacturer.Value; }
			set { _wixaManufacturer.Value = value; }
		}

		public WixAString AName
		{
			get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}

		public WixAGuid AUpgradeCode
		{
			get { return _wixaUpgradeCode.Value; }
			set { _wixaUpgradeCode.Value = value; }
		}

		public WixAString AVersion
		{
			get { return _wixaVersion.Value; }
			set { _wixaVersion.Value = value; }
		}
	}
}
