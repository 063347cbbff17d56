/*
 * Models a WiX Fragment element as a container for many kinds of installer content. Repeatable
 * children are held in lists: WixElementWithIdsList takes the child's Id type as a second type
 * argument, while WixElementsList holds the rest. Each of the five sequence kinds is a single
 * reference, so a fragment holds at most one of each. Every child property has only a getter, so
 * callers can read a held list or sequence but cannot replace it through this class. Its own Id is
 * a plain optional attribute, because the class derives from WixElementBase and not from the
 * id-bearing base.
 */
namespace Jalsavik.Shape.WixBase
{
  public class WixFragment : WixElementBase
  {
    /// <summary>
    /// AppId is keyed by the GUID id type, as is Upgrade further down. Most other id lists here use
    /// the string type.
    /// </summary>
    protected WixElementWithIdsList<WixAppId, WixAGuid> _wixAppId;
    public WixElementWithIdsList<WixAppId, WixAGuid> AppId { get { return _wixAppId; } }

    protected WixElementWithIdsList<WixBinary, WixAString> _wixBinary;
    public WixElementWithIdsList<WixBinary, WixAString> Binary { get { return _wixBinary; } }

    /// <summary>
    /// CloseApplication is declared near the top but named late in the order list, after
    /// HelpCollectionRef.
    /// </summary>
    protected WixElementWithIdsList<WixCloseApplication, WixAString> _wixCloseApplication;
    public WixElementWithIdsList<WixCloseApplication, WixAString> CloseApplication { get { return _wixCloseApplication; } }

    /// <summary>
    /// ComplianceCheck uses the plain list type with no id type argument. So do Condition,
    /// CustomAction, IgnoreModularization, both certificate lists, SetDirectory, SetProperty,
    /// SFPCatalog and UI.
    /// </summary>
    protected WixElementsList<WixComplianceCheck> _wixComplianceCheck;
    public WixElementsList<WixComplianceCheck> ComplianceCheck { get { return _wixComplianceCheck; } }

    /// <summary>
    /// The four ComPlus lists are declared together here. In the order list they appear after the
    /// five sequences, and in a different order from this declaration.
    /// </summary>
    protected WixElementWithIdsList<WixComPlusApplication, WixAString> _wixComPlusApplication;
    public WixElementWithIdsList<WixComPlusApplication, WixAString> ComPlusApplication { get { return _wixComPlusApplication; } }

    protected WixElementWithIdsList<WixComPlusApplicationRole, WixAString> _wixComPlusApplicationRole;
    public WixElementWithIdsList<WixComPlusApplicationRole, WixAString> ComPlusApplicationRole { get { return _wixComPlusApplicationRole; } }

    protected WixElementWithIdsList<WixComPlusPartition, WixAString> _wixComPlusPartition;
    public WixElementWithIdsList<WixComPlusPartition, WixAString> ComPlusPartition { get { return _wixComPlusPartition; } }

    protected WixElementWithIdsList<WixComPlusPartitionRole, WixAString> _wixComPlusPartitionRole;
    public WixElementWithIdsList<WixComPlusPartitionRole, WixAString> ComPlusPartitionRole { get { return _wixComPlusPartitionRole; } }

    protected WixElementWithIdsList<WixComponent, WixAString> _wixComponent;
    public WixElementWithIdsList<WixComponent, WixAString> Component { get { return _wixComponent; } }

    protected WixElementWithIdsList<WixComponentGroup, WixAString> _wixComponentGroup;
    public WixElementWithIdsList<WixComponentGroup, WixAString> ComponentGroup { get { return _wixComponentGroup; } }

    protected WixElementsList<WixCondition> _wixCondition;
    public WixElementsList<WixCondition> Condition { get { return _wixCondition; } }

    protected WixElementsList<WixCustomAction> _wixCustomAction;
    public WixElementsList<WixCustomAction> CustomAction { get { return _wixCustomAction; } }

    protected WixElementWithIdsList<WixCustomActionRef, WixAString> _wixCustomActionRef;
    public WixElementWithIdsList<WixCustomActionRef, WixAString> CustomActionRef { get { return _wixCustomActionRef; } }

    protected WixElementWithIdsList<WixCustomTable, WixAString> _wixCustomTable;
    public WixElementWithIdsList<WixCustomTable, WixAString> CustomTable { get { return _wixCustomTable; } }

    protected WixElementWithIdsList<WixDirectory, WixAString> _wixDirectory;
    public WixElementWithIdsList<WixDirectory, WixAString> Directory { get { return _wixDirectory; } }

    protected WixElementWithIdsList<WixDirectoryRef, WixAString> _wixDirectoryRef;
    public WixElementWithIdsList<WixDirectoryRef, WixAString> DirectoryRef { get { return _wixDirectoryRef; } }

    protected WixElementWithIdsList<WixEmbeddedChainer, WixAString> _wixEmbeddedChainer;
    public WixElementWithIdsList<WixEmbeddedChainer, WixAString> EmbeddedChainer { get { return _wixEmbeddedChainer; } }

    protected WixElementWithIdsList<WixEmbeddedChainerRef, WixAString> _wixEmbeddedChainerRef;
    public WixElementWithIdsList<WixEmbeddedChainerRef, WixAString> EmbeddedChainerRef { get { return _wixEmbeddedChainerRef; } }

    protected WixElementWithIdsList<WixEnsureTable, WixAString> _wixEnsureTable;
    public WixElementWithIdsList<WixEnsureTable, WixAString> EnsureTable { get { return _wixEnsureTable; } }

    protected WixElementWithIdsList<WixFeature, WixAString> _wixFeature;
    public WixElementWithIdsList<WixFeature, WixAString> Feature { get { return _wixFeature; } }

    protected WixElementWithIdsList<WixFeatureGroup, WixAString> _wixFeatureGroup;
    public WixElementWithIdsList<WixFeatureGroup, WixAString> FeatureGroup { get { return _wixFeatureGroup; } }

    protected WixElementWithIdsList<WixFeatureRef, WixAString> _wixFeatureRef;
    public WixElementWithIdsList<WixFeatureRef, WixAString> FeatureRef { get { return _wixFeatureRef; } }

    /// <summary>
    /// In the order list, Group and User follow CloseApplication rather than their alphabetical
    /// neighbours here.
    /// </summary>
    protected WixElementWithIdsList<WixGroup, WixAString> _wixGroup;
    public WixElementWithIdsList<WixGroup, WixAString> Group { get { return _wixGroup; } }

    /// <summary>
    /// In the order list, HelpCollectionRef comes after HelpFilter, the reverse of their
    /// declaration order here.
    /// </summary>
    protected WixElementWithIdsList<WixHelpCollectionRef, WixAString> _wixHelpCollectionRef;
    public WixElementWithIdsList<WixHelpCollectionRef, WixAString> HelpCollectionRef { get { return _wixHelpCollectionRef; } }

    protected WixElementWithIdsList<WixHelpFilter, WixAString> _wixHelpFilter;
    public WixElementWithIdsList<WixHelpFilter, WixAString> HelpFilter { get { return _wixHelpFilter; } }

    protected WixElementWithIdsList<WixIcon, WixAString> _wixIcon;
    public WixElementWithIdsList<WixIcon, WixAString> Icon { get { return _wixIcon; } }

    protected WixElementsList<WixIgnoreModularization> _wixIgnoreModularization;
    public WixElementsList<WixIgnoreModularization> IgnoreModularization { get { return _wixIgnoreModularization; } }

    /// <summary>
    /// Media is the only list here keyed by an integer id type.
    /// </summary>
    protected WixElementWithIdsList<WixMedia, WixAInt> _wixMedia;
    public WixElementWithIdsList<WixMedia, WixAInt> Media { get { return _wixMedia; } }

    protected WixElementsList<WixPackageCertificates> _wixPackageCertificates;
    public WixElementsList<WixPackageCertificates> PackageCertificates { get { return _wixPackageCertificates; } }

    protected WixElementsList<WixPatchCertificates> _wixPatchCertificates;
    public WixElementsList<WixPatchCertificates> PatchCertificates { get { return _wixPatchCertificates; } }

    protected WixElementWithIdsList<WixPatchFamily, WixAString> _wixPatchFamily;
    public WixElementWithIdsList<WixPatchFamily, WixAString> PatchFamily { get { return _wixPatchFamily; } }

    protected WixElementWithIdsList<WixProperty, WixAString> _wixProperty;
    public WixElementWithIdsList<WixProperty, WixAString> Property { get { return _wixProperty; } }

    protected WixElementWithIdsList<WixPropertyRef, WixAString> _wixPropertyRef;
    public WixElementWithIdsList<WixPropertyRef, WixAString> PropertyRef { get { return _wixPropertyRef; } }

    protected WixElementsList<WixSetDirectory> _wixSetDirectory;
    public WixElementsList<WixSetDirectory> SetDirectory { get { return _wixSetDirectory; } }

    protected WixElementsList<WixSetProperty> _wixSetProperty;
    public WixElementsList<WixSetProperty> SetProperty { get { return _wixSetProperty; } }

    protected WixElementsList<WixSFPCatalog> _wixSFPCatalog;
    public WixElementsList<WixSFPCatalog> SFPCatalog { get { return _wixSFPCatalog; } }

    protected WixElementWithIdsList<WixSqlDatabase, WixAString> _wixSqlDatabase;
    public WixElementWithIdsList<WixSqlDatabase, WixAString> SqlDatabase { get { return _wixSqlDatabase; } }

    protected WixElementsList<WixUI> _wixUI;
    public WixElementsList<WixUI> UI { get { return _wixUI; } }

    protected WixElementWithIdsList<WixUIRef, WixAString> _wixUIRef;
    public WixElementWithIdsList<WixUIRef, WixAString> UIRef { get { return _wixUIRef; } }

    /// <summary>
    /// Upgrade shares the GUID id type with AppId.
    /// </summary>
    protected WixElementWithIdsList<WixUpgrade, WixAGuid> _wixUpgrade;
    public WixElementWithIdsList<WixUpgrade, WixAGuid> Upgrade { get { return _wixUpgrade; } }

    protected WixElementWithIdsList<WixUser, WixAString> _wixUser;
    public WixElementWithIdsList<WixUser, WixAString> User { get { return _wixUser; } }

    /// <summary>
    /// The order list names the web kinds as WebDirProperties, WebAppPool, WebApplication, WebSite,
    /// then WebLog, with SqlDatabase last. This differs from their declaration order here.
    /// </summary>
    protected WixElementWithIdsList<WixWebApplication, WixAString> _wixWebApplication;
    public WixElementWithIdsList<WixWebApplication, WixAString> WebApplication { get { return _wixWebApplication; } }

    protected WixElementWithIdsList<WixWebAppPool, WixAString> _wixWebAppPool;
    public WixElementWithIdsList<WixWebAppPool, WixAString> WebAppPool { get { return _wixWebAppPool; } }

    protected WixElementWithIdsList<WixWebDirProperties, WixAString> _wixWebDirProperties;
    public WixElementWithIdsList<WixWebDirProperties, WixAString> WebDirProperties { get { return _wixWebDirProperties; } }

    protected WixElementWithIdsList<WixWebLog, WixAString> _wixWebLog;
    public WixElementWithIdsList<WixWebLog, WixAString> WebLog { get { return _wixWebLog; } }

    protected WixElementWithIdsList<WixWebSite, WixAString> _wixWebSite;
    public WixElementWithIdsList<WixWebSite, WixAString> WebSite { get { return _wixWebSite; } }

    protected WixElementWithIdsList<WixWixVariable, WixAString> _wixWixVariable;
    public WixElementWithIdsList<WixWixVariable, WixAString> WixVariable { get { return _wixWixVariable; } }

    /// <summary>
    /// The sequences are single fields, not lists. Each property returns the one instance the field
    /// holds.
    /// </summary>
    protected WixAdminExecuteSequence _wixAdminExecuteSequence;
    public WixAdminExecuteSequence AdminExecuteSequence { get { return _wixAdminExecuteSequence; } }

    protected WixAdminUISequence _wixAdminUISequence;
    public WixAdminUISequence AdminUISequence { get { return _wixAdminUISequence; } }

    protected WixAdvertiseExecuteSequence _wixAdvertiseExecuteSequence;
    public WixAdvertiseExecuteSequence AdvertiseExecuteSequence { get { return _wixAdvertiseExecuteSequence; } }

    /// <summary>
    /// In the order list the two install sequences come before the admin and advertise ones,
    /// although they are declared after them here.
    /// </summary>
    protected WixInstallExecuteSequence _wixInstallExecuteSequence;
    public WixInstallExecuteSequence InstallExecuteSequence { get { return _wixInstallExecuteSequence; } }

    protected WixInstallUISequence _wixInstallUISequence;
    public WixInstallUISequence InstallUISequence { get { return _wixInstallUISequence; } }

    /// <summary>
    /// The array has one name for each child field above, lists and sequences alike, and a new
    /// array is built on every read. The strings are not derived from the fields, so a child kind
    /// added above gets no entry here unless its name is added by hand.
    /// </summary>
    protected override string[] _ElementOrderList { get { return new string[] { "AppId", "Binary", "ComplianceCheck", "Component", "ComponentGroup", "Condition", "CustomAction", "CustomActionRef", "CustomTable", "Directory", "DirectoryRef", "EmbeddedChainer", "EmbeddedChainerRef", "EnsureTable", "Feature", "FeatureGroup", "FeatureRef", "Icon", "IgnoreModularization", "Media", "PackageCertificates", "PatchCertificates", "PatchFamily", "Property", "PropertyRef", "SetDirectory", "SetProperty", "SFPCatalog", "UI", "UIRef", "Upgrade", "WixVariable", "InstallExecuteSequence", "InstallUISequence", "AdminExecuteSequence", "AdminUISequence", "AdvertiseExecuteSequence", "ComPlusPartition", "ComPlusPartitionRole", "ComPlusApplication", "ComPlusApplicationRole", "HelpFilter", "HelpCollectionRef", "CloseApplication", "Group", "User", "WebDirProperties", "WebAppPool", "WebApplication", "WebSite", "WebLog", "SqlDatabase" }; } }
    /// <summary>
    /// Fragment declares its Id directly and marks it optional. The id-bearing elements in this set
    /// inherit their Id from the base class instead.
    /// </summary>
    protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>("Id", WixAttributeNecessity.Optional);
    public WixAString AId { get { return _wixaId.Value; } set { _wixaId.Value = value; } }
    /// <summary>
    /// No namespace is assigned in the body, so the node keeps the one the base sets, unlike the
    /// extension elements in this set.
    /// </summary>
    public WixFragment(WixElementBase wixParent)
      : base(wixParent, "Fragment")
    {
    }
  }
}
