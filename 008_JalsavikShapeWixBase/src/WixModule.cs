using System;

namespace Jalsavik.Shape.WixBase {
	#region Elements and Element Groups
	
	/// <summary>
	/// Describes a Module element: a merge module root with many child lists, six single child
	/// elements and four attributes of its own on top of the inherited Id.
	/// </summary>
	public class WixModule : WixElementWithIdBase<WixAString> {
		#region Elements
		/// <summary>
		/// The AppId list is keyed by a WixAGuid. Every other keyed list in this class is keyed by
		/// a WixAString.
		/// </summary>
		protected WixElementWithIdsList<WixAppId, WixAGuid> _wixAppId;
		/// <summary>
		/// Get access to <code>AppId</code> elements
		/// </summary>
		public WixElementWithIdsList<WixAppId, WixAGuid> AppId
			{ get { return _wixAppId; } }
		protected WixElementWithIdsList<WixBinary, WixAString> _wixBinary;
		/// <summary>
		/// Get access to <code>Binary</code> elements
		/// </summary>
		public WixElementWithIdsList<WixBinary, WixAString> Binary
			{ get { return _wixBinary; } }
		protected WixElementWithIdsList<WixCloseApplication, WixAString> _wixCloseApplication;
		/// <summary>
		/// Get access to <code>CloseApplication</code> elements
		/// </summary>
		public WixElementWithIdsList<WixCloseApplication, WixAString> CloseApplication
			{ get { return _wixCloseApplication; } }
		protected WixElementWithIdsList<WixComPlusApplication, WixAString> _wixComPlusApplication;
		/// <summary>
		/// Get access to <code>ComPlusApplication</code> elements
		/// </summary>
		public WixElementWithIdsList<WixComPlusApplication, WixAString> ComPlusApplication
			{ get { return _wixComPlusApplication; } }
		protected WixElementWithIdsList<WixComPlusApplicationRole, WixAString> _wixComPlusApplicationRole;
		/// <summary>
		/// Get access to <code>ComPlusApplicationRole</code> elements
		/// </summary>
		public WixElementWithIdsList<WixComPlusApplicationRole, WixAString> ComPlusApplicationRole
			{ get { return _wixComPlusApplicationRole; } }
		protected WixElementWithIdsList<WixComPlusPartition, WixAString> _wixComPlusPartition;
		/// <summary>
		/// Get access to <code>ComPlusPartition</code> elements
		/// </summary>
		public WixElementWithIdsList<WixComPlusPartition, WixAString> ComPlusPartition
			{ get { return _wixComPlusPartition; } }
		protected WixElementWithIdsList<WixComPlusPartitionRole, WixAString> _wixComPlusPartitionRole;
		/// <summary>
		/// Get access to <code>ComPlusPartitionRole</code> elements
		/// </summary>
		public WixElementWithIdsList<WixComPlusPartitionRole, WixAString> ComPlusPartitionRole
			{ get { return _wixComPlusPartitionRole; } }
		protected WixElementWithIdsList<WixComponent, WixAString> _wixComponent;
		/// <summary>
		/// Get access to <code>Component</code> elements
		/// </summary>
		public WixElementWithIdsList<WixComponent, WixAString> Component
			{ get { return _wixComponent; } }
		protected WixElementWithIdsList<WixComponentGroupRef, WixAString> _wixComponentGroupRef;
		/// <summary>
		/// Get access to <code>ComponentGroupRef</code> elements
		/// </summary>
		public WixElementWithIdsList<WixComponentGroupRef, WixAString> ComponentGroupRef
			{ get { return _wixComponentGroupRef; } }
		protected WixElementWithIdsList<WixComponentRef, WixAString> _wixComponentRef;
		/// <summary>
		/// Get access to <code>ComponentRef</code> elements
		/// </summary>
		public WixElementWithIdsList<WixComponentRef, WixAString> ComponentRef
			{ get { return _wixComponentRef; } }
		/// <summary>
		/// This is a plain WixElementsList with no id key, like the other WixElementsList fields
		/// here, so entries in it are not told apart by id.
		/// </summary>
		protected WixElementsList<WixConfiguration> _wixConfiguration;
		/// <summary>
		/// Get access to <code>Configuration</code> elements
		/// </summary>
		public WixElementsList<WixConfiguration> Configuration
			{ get { return _wixConfiguration; } }
		protected WixElementsList<WixCustomAction> _wixCustomAction;
		/// <summary>
		/// Get access to <code>CustomAction</code> elements
		/// </summary>
		public WixElementsList<WixCustomAction> CustomAction
			{ get { return _wixCustomAction; } }
		protected WixElementWithIdsList<WixCustomActionRef, WixAString> _wixCustomActionRef;
		/// <summary>
		/// Get access to <code>CustomActionRef</code> elements
		/// </summary>
		public WixElementWithIdsList<WixCustomActionRef, WixAString> CustomActionRef
			{ get { return _wixCustomActionRef; } }
		protected WixElementWithIdsList<WixCustomTable, WixAString> _wixCustomTable;
		/// <summary>
		/// Get access to <code>CustomTable</code> elements
		/// </summary>
		public WixElementWithIdsList<WixCustomTable, WixAString> CustomTable
			{ get { return _wixCustomTable; } }
		protected WixElementsList<WixDependency> _wixDependency;
		/// <summary>
		/// Get access to <code>Dependency</code> elements
		/// </summary>
		public WixElementsList<WixDependency> Dependency
			{ get { return _wixDependency; } }
		protected WixElementWithIdsList<WixDirectory, WixAString> _wixDirectory;
		/// <summary>
		/// Get access to <code>Directory</code> elements
		/// </summary>
		public WixElementWithIdsList<WixDirectory, WixAString> Directory
			{ get { return _wixDirectory; } }
		protected WixElementWithIdsList<WixDirectoryRef, WixAString> _wixDirectoryRef;
		/// <summary>
		/// Get access to <code>DirectoryRef</code> elements
		/// </summary>
		public WixElementWithIdsList<WixDirectoryRef, WixAString> DirectoryRef
			{ get { return _wixDirectoryRef; } }
		protected WixElementWithIdsList<WixEmbeddedChainer, WixAString> _wixEmbeddedChainer;
		/// <summary>
		/// Get access to <code>EmbeddedChainer</code> elements
		/// </summary>
		public WixElementWithIdsList<WixEmbeddedChainer, WixAString> EmbeddedChainer
			{ get { return _wixEmbeddedChainer; } }
		protected WixElementWithIdsList<WixEmbeddedChainerRef, WixAString> _wixEmbeddedChainerRef;
		/// <summary>
		/// Get access to <code>EmbeddedChainerRef</code> elements
		/// </summary>
		public WixElementWithIdsList<WixEmbeddedChainerRef, WixAString> EmbeddedChainerRef
			{ get { return _wixEmbeddedChainerRef; } }
		protected WixElementWithIdsList<WixEnsureTable, WixAString> _wixEnsureTable;
		/// <summary>
		/// Get access to <code>EnsureTable</code> elements
		/// </summary>
		public WixElementWithIdsList<WixEnsureTable, WixAString> EnsureTable
			{ get { return _wixEnsureTable; } }
		protected WixElementsList<WixExclusion> _wixExclusion;
		/// <summary>
		/// Get access to <code>Exclusion</code> elements
		/// </summary>
		public WixElementsList<WixExclusion> Exclusion
			{ get { return _wixExclusion; } }
		protected WixElementWithIdsList<WixGroup, WixAString> _wixGroup;
		/// <summary>
		/// Get access to <code>Group</code> elements
		/// </summary>
		public WixElementWithIdsList<WixGroup, WixAString> Group
			{ get { return _wixGroup; } }
		protected WixElementWithIdsList<WixHelpCollectionRef, WixAString> _wixHelpCollectionRef;
		/// <summary>
		/// Get access to <code>HelpCollectionRef</code> elements
		/// </summary>
		public WixElementWithIdsList<WixHelpCollectionRef, WixAString> HelpCollectionRef
			{ get { return _wixHelpCollectionRef; } }
		protected WixElementWithIdsList<WixHelpFilter, WixAString> _wixHelpFilter;
		/// <summary>
		/// Get access to <code>HelpFilter</code> elements
		/// </summary>
		public WixElementWithIdsList<WixHelpFilter, WixAString> HelpFilter
			{ get { return _wixHelpFilter; } }
		protected WixElementWithIdsList<WixIcon, WixAString> _wixIcon;
		/// <summary>
		/// Get access to <code>Icon</code> elements
		/// </summary>
		public WixElementWithIdsList<WixIcon, WixAString> Icon
			{ get { return _wixIcon; } }
		protected WixElementsList<WixIgnoreModularization> _wixIgnoreModularization;
		/// <summary>
		/// Get access to <code>IgnoreModularization</code> elements
		/// </summary>
		public WixElementsList<WixIgnoreModularization> IgnoreModularization
			{ get { return _wixIgnoreModularization; } }
		protected WixElementWithIdsList<WixIgnoreTable, WixAString> _wixIgnoreTable;
		/// <summary>
		/// Get access to <code>IgnoreTable</code> elements
		/// </summary>
		public WixElementWithIdsList<WixIgnoreTable, WixAString> IgnoreTable
			{ get { return _wixIgnoreTable; } }
		protected WixElementWithIdsList<WixProperty, WixAString> _wixProperty;
		/// <summary>
		/// Get access to <code>Property</code> elements
		/// </summary>
		public WixElementWithIdsList<WixProperty, WixAString> Property
			{ get { return _wixProperty; } }
		protected WixElementWithIdsList<WixPropertyRef, WixAString> _wixPropertyRef;
		/// <summary>
		/// Get access to <code>PropertyRef</code> elements
		/// </summary>
		public WixElementWithIdsList<WixPropertyRef, WixAString> PropertyRef
			{ get { return _wixPropertyRef; } }
		protected WixElementsList<WixSetDirectory> _wixSetDirectory;
		/// <summary>
		/// Get access to <code>SetDirectory</code> elements
		/// </summary>
		public WixElementsList<WixSetDirectory> SetDirectory
			{ get { return _wixSetDirectory; } }
		protected WixElementsList<WixSetProperty> _wixSetProperty;
		/// <summary>
		/// Get access to <code>SetProperty</code> elements
		/// </summary>
		public WixElementsList<WixSetProperty> SetProperty
			{ get { return _wixSetProperty; } }
		protected WixElementsList<WixSFPCatalog> _wixSFPCatalog;
		/// <summary>
		/// Get access to <code>SFPCatalog</code> elements
		/// </summary>
		public WixElementsList<WixSFPCatalog> SFPCatalog
			{ get { return _wixSFPCatalog; } }
		protected WixElementWithIdsList<WixSqlDatabase, WixAString> _wixSqlDatabase;
		/// <summary>
		/// Get access to <code>SqlDatabase</code> elements
		/// </summary>
		public WixElementWithIdsList<WixSqlDatabase, WixAString> SqlDatabase
			{ get { return _wixSqlDatabase; } }
		protected WixElementsList<WixSubstitution> _wixSubstitution;
		/// <summary>
		/// Get access to <code>Substitution</code> elements
		/// </summary>
		public WixElementsList<WixSubstitution> Substitution
			{ get { return _wixSubstitution; } }
		protected WixElementsList<WixUI> _wixUI;
		/// <summary>
		/// Get access to <code>UI</code> elements
		/// </summary>
		public WixElementsList<WixUI> UI
			{ get { return _wixUI; } }
		protected WixElementWithIdsList<WixUIRef, WixAString> _wixUIRef;
		/// <summary>
		/// Get access to <code>UIRef</code> elements
		/// </summary>
		public WixElementWithIdsList<WixUIRef, WixAString> UIRef
			{ get { return _wixUIRef; } }
		protected WixElementWithIdsList<WixUser, WixAString> _wixUser;
		/// <summary>
		/// Get access to <code>User</code> elements
		/// </summary>
		public WixElementWithIdsList<WixUser, WixAString> User
			{ get { return _wixUser; } }
		protected WixElementWithIdsList<WixWebApplication, WixAString> _wixWebApplication;
		/// <summary>
		/// Get access to <code>WebApplication</code> elements
		/// </summary>
		public WixElementWithIdsList<WixWebApplication, WixAString> WebApplication
			{ get { return _wixWebApplication; } }
		protected WixElementWithIdsList<WixWebAppPool, WixAString> _wixWebAppPool;
		/// <summary>
		/// Get access to <code>WebAppPool</code> elements
		/// </summary>
		public WixElementWithIdsList<WixWebAppPool, WixAString> WebAppPool
			{ get { return _wixWebAppPool; } }
		protected WixElementWithIdsList<WixWebDirProperties, WixAString> _wixWebDirProperties;
		/// <summary>
		/// Get access to <code>WebDirProperties</code> elements
		/// </summary>
		public WixElementWithIdsList<WixWebDirProperties, WixAString> WebDirProperties
			{ get { return _wixWebDirProperties; } }
		protected WixElementWithIdsList<WixWebLog, WixAString> _wixWebLog;
		/// <summary>
		/// Get access to <code>WebLog</code> elements
		/// </summary>
		public WixElementWithIdsList<WixWebLog, WixAString> WebLog
			{ get { return _wixWebLog; } }
		protected WixElementWithIdsList<WixWebSite, WixAString> _wixWebSite;
		/// <summary>
		/// Get access to <code>WebSite</code> elements
		/// </summary>
		public WixElementWithIdsList<WixWebSite, WixAString> WebSite
			{ get { return _wixWebSite; } }
		protected WixElementWithIdsList<WixWixVariable, WixAString> _wixWixVariable;
		/// <summary>
		/// Get access to <code>WixVariable</code> elements
		/// </summary>
		public WixElementWithIdsList<WixWixVariable, WixAString> WixVariable
			{ get { return _wixWixVariable; } }
		#endregion
		
		#region Child elements (simple)
		/// <summary>
		/// The six fields in this region hold single child elements and not lists, so each one
		/// stands for at most one occurrence of its element.
		/// </summary>
		protected WixAdminExecuteSequence _wixAdminExecuteSequence;
		/// <summary>
		/// Get access to <code>AdminExecuteSequence</code> element
		/// </summary>
		public WixAdminExecuteSequence AdminExecuteSequence { get { return _wixAdminExecuteSequence; } }
		protected WixAdminUISequence _wixAdminUISequence;
		/// <summary>
		/// Get access to <code>AdminUISequence</code> element
		/// </summary>
		public WixAdminUISequence AdminUISequence { get { return _wixAdminUISequence; } }
		protected WixAdvertiseExecuteSequence _wixAdvertiseExecuteSequence;
		/// <summary>
		/// Get access to <code>AdvertiseExecuteSequence</code> element
		/// </summary>
		public WixAdvertiseExecuteSequence AdvertiseExecuteSequence { get { return _wixAdvertiseExecuteSequence; } }
		protected WixInstallExecuteSequence _wixInstallExecuteSequence;
		/// <summary>
		/// Get access to <code>InstallExecuteSequence</code> element
		/// </summary>
		public WixInstallExecuteSequence InstallExecuteSequence { get { return _wixInstallExecuteSequence; } }
		protected WixInstallUISequence _wixInstallUISequence;
		/// <summary>
		/// Get access to <code>InstallUISequence</code> element
		/// </summary>
		public WixInstallUISequence InstallUISequence { get { return _wixInstallUISequence; } }
		/// <summary>
		/// Package is listed first in the child order below, ahead of every list element.
		/// </summary>
		protected WixPackage _wixPackage;
		/// <summary>
		/// Get access to <code>Package</code> element
		/// </summary>
		public WixPackage Package { get { return _wixPackage; } }
		#endregion
		
		#region Attributes
		/// <summary>
		/// Codepage is held as a string and not as an int. Package does the same with
		/// SummaryCodepage.
		/// </summary>
		protected WixAttribute<WixAString> _wixaCodepage = new WixAttribute<WixAString>("Codepage", WixAttributeNecessity.Optional);
		/// <summary>
		/// Guid is optional here. Package keeps its own Guid under the name Id, which is a separate
		/// attribute on a separate element.
		/// </summary>
		protected WixAttribute<WixAGuid> _wixaGuid = new WixAttribute<WixAGuid>("Guid", WixAttributeNecessity.Optional);
		/// <summary>
		/// Language is one of only two required attributes on Module, together with Version. Its
		/// type is localizable, so it takes a localisable int type and not a plain integer.
		/// </summary>
		protected WixAttribute<WixALocalizableInt> _wixaLanguage = new WixAttribute<WixALocalizableInt>("Language", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaVersion = new WixAttribute<WixAString>("Version", WixAttributeNecessity.Required);
		#endregion
		
		// Constructor
		public WixModule(WixElementBase wixParent) : base(wixParent, "Module") {}
		
		#region Attribute Accessors
		/// <summary>
		/// Get/Set value of attribute '<code>Codepage</code>'
		/// <br />
		/// The codepage of the summary streams in the package and patch.
		/// </summary>
		public WixAString ACodepage {
			get { return _wixaCodepage.Value; }
			set { _wixaCodepage.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Guid</code>'
		/// <br />
		/// An identifier that uniquely identifies the package. The identifier is a standard Windows ID. This identifier is most often created by the Guidgen.exe program or Uuidgen.exe program, both found in the "Win32 SDK" folder in the "Microsoft Platform SDK".
		/// </summary>
		public WixAGuid AGuid {
			get { return _wixaGuid.Value; }
			set { _wixaGuid.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Id</code>'
		/// <br />
		/// The id of an element.
		/// </summary>
		public new WixAString AId {
			get { return base.AId; }
			set { base.AId = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Language</code>'
		/// <br />
		/// The language of the summary streams in the package and patch.
		/// </summary>
		public WixALocalizableInt ALanguage {
			get { return _wixaLanguage.Value; }
			set { _wixaLanguage.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Version</code>'
		/// </summary>
		public WixAString AVersion {
			get { return _wixaVersion.Value; }
			set { _wixaVersion.Value = value; }
		}
		#endregion

		#region _ElementOrderList
		/// <summary>
		/// The order here, not the order the fields are declared in, is the child order this class
		/// reports: Package comes first, the five sequence elements follow WixVariable, and the
		/// ComPlus, Help, Web and Sql elements come last. Keep each entry spelled exactly like the
		/// element name its class passes to its base constructor, such as "Package" or "AppId".
		/// </summary>
		protected override string[] _ElementOrderList { get { return new string[] {
			"Package",
			"AppId",
			"Binary",
			"Component",
			"ComponentGroupRef",
			"ComponentRef",
			"Configuration",
			"CustomAction",
			"CustomActionRef",
			"CustomTable",
			"Dependency",
			"Directory",
			"DirectoryRef",
			"EmbeddedChainer",
			"EmbeddedChainerRef",
			"EnsureTable",
			"Exclusion",
			"Icon",
			"IgnoreModularization",
			"IgnoreTable",
			"Property",
			"PropertyRef",
			"SetDirectory",
			"SetProperty",
			"SFPCatalog",
			"Substitution",
			"UI",
			"UIRef",
			"WixVariable",
			"InstallExecuteSequence",
			"InstallUISequence",
			"AdminExecuteSequence",
			"AdminUISequence",
			"AdvertiseExecuteSequence",
			"ComPlusPartition",
			"ComPlusPartitionRole",
			"ComPlusApplication",
			"ComPlusApplicationRole",
			"HelpFilter",
			"HelpCollectionRef",
			"CloseApplication",
			"Group",
			"User",
			"WebDirProperties",
			"WebAppPool",
			"WebApplication",
			"WebSite",
			"WebLog",
			"SqlDatabase",
		}; } }
		#endregion
	}
	
	
	/// <summary>
	/// Describes a MultiStringValue element, which has no id, no declared attributes and no
	/// children.
	/// </summary>
	public class WixMultiStringValue : WixElementBase {
		protected override string[] _ElementOrderList { get { return new string[] { }; } }
		
		// Constructor
		public WixMultiStringValue(WixElementBase wixParent) : base(wixParent, "MultiStringValue") {}
	}
	
	
	/// <summary>
	/// Describes a NativeImage element in the NetFx extension namespace. It has attributes only,
	/// and every attribute apart from the inherited Id is optional.
	/// </summary>
	public class WixNativeImage : WixElementWithIdBase<WixAString> {
		/// <summary>
		/// The list is empty, so this element reports no child order and declares no child lists.
		/// </summary>
		protected override string[] _ElementOrderList { get { return new string[] { }; } }
		
		#region Attributes
		/// <summary>
		/// All NativeImage attributes in this region are optional, so a NativeImage can be built
		/// with none of them set.
		/// </summary>
		protected WixAttribute<WixAString> _wixaAppBaseDirectory = new WixAttribute<WixAString>("AppBaseDirectory", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaAssemblyApplication = new WixAttribute<WixAString>("AssemblyApplication", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaDebug = new WixAttribute<WixAYesNo>("Debug", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaDependencies = new WixAttribute<WixAYesNo>("Dependencies", WixAttributeNecessity.Optional);
		/// <summary>
		/// The allowed values come from the WixAET_NativeImage_Platform enum and not from free
		/// text, so a new platform value has to be added to that enum first.
		/// </summary>
		protected WixAttribute<WixAEnum<WixAET_NativeImage_Platform>> _wixaPlatform
			= new WixAttribute<WixAEnum<WixAET_NativeImage_Platform>>("Platform", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAEnum<WixAET_NativeImage_Priority>> _wixaPriority
			= new WixAttribute<WixAEnum<WixAET_NativeImage_Priority>>("Priority", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaProfile = new WixAttribute<WixAYesNo>("Profile", WixAttributeNecessity.Optional);
		#endregion
		
		// Constructor
		public WixNativeImage(WixElementBase wixParent) : base(wixParent, "NativeImage") {
			// This assignment runs after the base constructor has finished, because C# runs a base
			// constructor before the derived constructor body. Any work done inside the base
			// constructor therefore still sees the namespace that was in place before this line.
			_xmlNamespace = "http://schemas.microsoft.com/wix/NetFxExtension";
		}
		
		#region Attribute Accessors
		/// <summary>
		/// Get/Set value of attribute '<code>AppBaseDirectory</code>'
		/// </summary>
		public WixAString AAppBaseDirectory {
			get { return _wixaAppBaseDirectory.Value; }
			set { _wixaAppBaseDirectory.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>AssemblyApplication</code>'
		/// </summary>
		public WixAString AAssemblyApplication {
			get { return _wixaAssemblyApplication.Value; }
			set { _wixaAssemblyApplication.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Debug</code>'
		/// </summary>
		public WixAYesNo ADebug {
			get { return _wixaDebug.Value; }
			set { _wixaDebug.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Dependencies</code>'
		/// <br />
		/// Specifies whether the dependent AppPath registrations are preinstalled on the client. This flag will be set regardless of whether the native image is preinstalled on the client.
		/// </summary>
		public WixAYesNo ADependencies {
			get { return _wixaDependencies.Value; }
			set { _wixaDependencies.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Id</code>'
		/// <br />
		/// The id of an element.
		/// </summary>
		public new WixAString AId {
			get { return base.AId; }
			set { base.AId = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Platform</code>'
		/// </summary>
		public WixAEnum<WixAET_NativeImage_Platform> APlatform {
			get { return _wixaPlatform.Value; }
			set { _wixaPlatform.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Priority</code>'
		/// </summary>
		public WixAEnum<WixAET_NativeImage_Priority> APriority {
			get { return _wixaPriority.Value; }
			set { _wixaPriority.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Profile</code>'
		/// <br />
		/// Specifies if the generated image is profile optimized.
		/// </summary>
		public WixAYesNo AProfile {
			get { return _wixaProfile.Value; }
			set { _wixaProfile.Value = value; }
		}
		#endregion
	}
	
	
	/// <summary>
	/// Describes an ODBCDataSource element. It needs a Name and a Registration value, and may hold
	/// Property children.
	/// </summary>
	public class WixODBCDataSource : WixElementWithIdBase<WixAString> {
		#region Elements
		protected WixElementWithIdsList<WixProperty, WixAString> _wixProperty;
		/// <summary>
		/// Get access to <code>Property</code> elements
		/// </summary>
		public WixElementWithIdsList<WixProperty, WixAString> Property
			{ get { return _wixProperty; } }
		#endregion
		
		#region Attributes
		/// <summary>
		/// DriverName is optional, but Name below is required.
		/// </summary>
		protected WixAttribute<WixAString> _wixaDriverName = new WixAttribute<WixAString>("DriverName", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaKeyPath = new WixAttribute<WixAYesNo>("KeyPath", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
		/// <summary>
		/// Registration is required and takes only values from the
		/// WixAET_ODBCDataSource_Registration enum.
		/// </summary>
		protected WixAttribute<WixAEnum<WixAET_ODBCDataSource_Registration>> _wixaRegistration
			= new WixAttribute<WixAEnum<WixAET_ODBCDataSource_Registration>>("Registration", WixAttributeNecessity.Required);
		#endregion
		
		// Constructor
		public WixODBCDataSource(WixElementBase wixParent) : base(wixParent, "ODBCDataSource") {}
		
		#region Attribute Accessors
		/// <summary>
		/// Get/Set value of attribute '<code>DriverName</code>'
		/// </summary>
		public WixAString ADriverName {
			get { return _wixaDriverName.Value; }
			set { _wixaDriverName.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Id</code>'
		/// <br />
		/// The id of an element.
		/// </summary>
		public new WixAString AId {
			get { return base.AId; }
			set { base.AId = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>KeyPath</code>'
		/// </summary>
		public WixAYesNo AKeyPath {
			get { return _wixaKeyPath.Value; }
			set { _wixaKeyPath.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Name</code>'
		/// </summary>
		public WixAString AName {
			get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Registration</code>'
		/// </summary>
		public WixAEnum<WixAET_ODBCDataSource_Registration> ARegistration {
			get { return _wixaRegistration.Value; }
			set { _wixaRegistration.Value = value; }
		}
		#endregion

		#region _ElementOrderList
		/// <summary>
		/// Property is the only child type this element reports.
		/// </summary>
		protected override string[] _ElementOrderList { get { return new string[] {
			"Property",
		}; } }
		#endregion
	}
	
	
	/// <summary>
	/// Describes an ODBCDriver element. It holds Property children and nested ODBCDataSource
	/// children, and requires a Name.
	/// </summary>
	public class WixODBCDriver : WixElementWithIdBase<WixAString> {
		#region Elements
		protected WixElementWithIdsList<WixODBCDataSource, WixAString> _wixODBCDataSource;
		/// <summary>
		/// Get access to <code>ODBCDataSource</code> elements
		/// </summary>
		public WixElementWithIdsList<WixODBCDataSource, WixAString> ODBCDataSource
			{ get { return _wixODBCDataSource; } }
		protected WixElementWithIdsList<WixProperty, WixAString> _wixProperty;
		/// <summary>
		/// Get access to <code>Property</code> elements
		/// </summary>
		public WixElementWithIdsList<WixProperty, WixAString> Property
			{ get { return _wixProperty; } }
		#endregion
		
		#region Attributes
		/// <summary>
		/// File and SetupFile hold identifier strings and are optional. Name is the only required
		/// attribute on a driver.
		/// </summary>
		protected WixAttribute<WixAString> _wixaFile = new WixAttribute<WixAString>("File", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaSetupFile = new WixAttribute<WixAString>("SetupFile", WixAttributeNecessity.Optional);
		#endregion
		
		// Constructor
		public WixODBCDriver(WixElementBase wixParent) : base(wixParent, "ODBCDriver") {}
		
		#region Attribute Accessors
		/// <summary>
		/// Get/Set value of attribute '<code>File</code>'
		/// <br />
		/// Identifier of the file that contains the database. The file is auto-magically installed along with the driver itself.
		/// </summary>
		public WixAString AFile {
			get { return _wixaFile.Value; }
			set { _wixaFile.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Id</code>'
		/// <br />
		/// The id of an element.
		/// </summary>
		public new WixAString AId {
			get { return base.AId; }
			set { base.AId = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Name</code>'
		/// </summary>
		public WixAString AName {
			get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>SetupFile</code>'
		/// <br />
		/// Identifier of the setup program that installs the driver. This identifier and the associated file will be created for you.
		/// </summary>
		public WixAString ASetupFile {
			get { return _wixaSetupFile.Value; }
			set { _wixaSetupFile.Value = value; }
		}
		#endregion

		#region _ElementOrderList
		/// <summary>
		/// Property children come before ODBCDataSource children in the reported order. This is the
		/// reverse of the order in which the two list fields are declared.
		/// </summary>
		protected override string[] _ElementOrderList { get { return new string[] {
			"Property",
			"ODBCDataSource",
		}; } }
		#endregion
	}
	
	
	/// <summary>
	/// Describes an ODBCTranslator element. Its attributes match those of ODBCDriver, but it
	/// declares no child lists and reports an empty child order.
	/// </summary>
	public class WixODBCTranslator : WixElementWithIdBase<WixAString> {
		protected override string[] _ElementOrderList { get { return new string[] { }; } }
		
		#region Attributes
		protected WixAttribute<WixAString> _wixaFile = new WixAttribute<WixAString>("File", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaSetupFile = new WixAttribute<WixAString>("SetupFile", WixAttributeNecessity.Optional);
		#endregion
		
		// Constructor
		public WixODBCTranslator(WixElementBase wixParent) : base(wixParent, "ODBCTranslator") {}
		
		#region Attribute Accessors
		/// <summary>
		/// Get/Set value of attribute '<code>File</code>'
		/// <br />
		/// Identifier of the file that contains the translator. The file is auto-magically installed along with the translator itself.
		/// </summary>
		public WixAString AFile {
			get { return _wixaFile.Value; }
			set { _wixaFile.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Id</code>'
		/// <br />
		/// The id of an element.
		/// </summary>
		public new WixAString AId {
			get { return base.AId; }
			set { base.AId = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Name</code>'
		/// </summary>
		public WixAString AName {
			get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>SetupFile</code>'
		/// <br />
		/// Identifier of the setup program that installs the translator. This identifier and the associated file will be created for you.
		/// </summary>
		public WixAString ASetupFile {
			get { return _wixaSetupFile.Value; }
			set { _wixaSetupFile.Value = value; }
		}
		#endregion
	}
	
	
	/// <summary>
	/// Describes an OptimizeCustomActions element with three optional yes/no attributes and no
	/// children.
	/// </summary>
	public class WixOptimizeCustomActions : WixElementBase {
		protected override string[] _ElementOrderList { get { return new string[] { }; } }
		
		#region Attributes
		/// <summary>
		/// Each skip flag is an independent yes/no attribute. Setting one has no effect on the
		/// other two.
		/// </summary>
		protected WixAttribute<WixAYesNo> _wixaSkipAssignment = new WixAttribute<WixAYesNo>("SkipAssignment", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaSkipDeferred = new WixAttribute<WixAYesNo>("SkipDeferred", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaSkipImmediate = new WixAttribute<WixAYesNo>("SkipImmediate", WixAttributeNecessity.Optional);
		#endregion
		
		// Constructor
		public WixOptimizeCustomActions(WixElementBase wixParent) : base(wixParent, "OptimizeCustomActions") {}
		
		#region Attribute Accessors
		/// <summary>
		/// Get/Set value of attribute '<code>SkipAssignment</code>'
		/// <br />
		/// "no"
		/// </summary>
		public WixAYesNo ASkipAssignment {
			get { return _wixaSkipAssignment.Value; }
			set { _wixaSkipAssignment.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>SkipDeferred</code>'
		/// </summary>
		public WixAYesNo ASkipDeferred {
			get { return _wixaSkipDeferred.Value; }
			set { _wixaSkipDeferred.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>SkipImmediate</code>'
		/// </summary>
		public WixAYesNo ASkipImmediate {
			get { return _wixaSkipImmediate.Value; }
			set { _wixaSkipImmediate.Value = value; }
		}
		#endregion
	}
	
	
	/// <summary>
	/// Describes a Package element: summary information with attributes only and no child elements.
	/// It derives from WixElementBase and not from an id base, so its Id is an ordinary attribute
	/// declared below.
	/// </summary>
	public class WixPackage : WixElementBase {
		protected override string[] _ElementOrderList { get { return new string[] { }; } }
		
		#region Attributes
		protected WixAttribute<WixAYesNo> _wixaAdminImage = new WixAttribute<WixAYesNo>("AdminImage", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaComments = new WixAttribute<WixAString>("Comments", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaCompressed = new WixAttribute<WixAYesNo>("Compressed", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
		/// <summary>
		/// This Id is an optional Guid of its own. It has no link to the string Id used by elements
		/// built on WixElementWithIdBase.
		/// </summary>
		protected WixAttribute<WixAGuid> _wixaId = new WixAttribute<WixAGuid>("Id", WixAttributeNecessity.Optional);
		/// <summary>
		/// The minimum installer version is kept as a plain int.
		/// </summary>
		protected WixAttribute<WixAInt> _wixaInstallerVersion = new WixAttribute<WixAInt>("InstallerVersion", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAEnum<WixAET_Package_InstallPrivileges>> _wixaInstallPrivileges
			= new WixAttribute<WixAEnum<WixAET_Package_InstallPrivileges>>("InstallPrivileges", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAEnum<WixAET_Package_InstallScope>> _wixaInstallScope = new WixAttribute<WixAEnum<WixAET_Package_InstallScope>>("InstallScope", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaKeywords = new WixAttribute<WixAString>("Keywords", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaLanguages = new WixAttribute<WixAString>("Languages", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaManufacturer = new WixAttribute<WixAString>("Manufacturer", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAEnum<WixAET_Package_Platform>> _wixaPlatform = new WixAttribute<WixAEnum<WixAET_Package_Platform>>("Platform", WixAttributeNecessity.Optional);
		/// <summary>
		/// Platforms is free text and separate from the enum-typed Platform above. Setting one of
		/// them does not change the other.
		/// </summary>
		protected WixAttribute<WixAString> _wixaPlatforms = new WixAttribute<WixAString>("Platforms", WixAttributeNecessity.Optional);
		/// <summary>
		/// ReadOnly is the only attribute here that uses WixAYesNoDefault. The other yes/no
		/// attributes are plain WixAYesNo.
		/// </summary>
		protected WixAttribute<WixAYesNoDefault> _wixaReadOnly = new WixAttribute<WixAYesNoDefault>("ReadOnly", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaShortNames = new WixAttribute<WixAYesNo>("ShortNames", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaSummaryCodepage = new WixAttribute<WixAString>("SummaryCodepage", WixAttributeNecessity.Optional);
		#endregion
		
		// Constructor
		public WixPackage(WixElementBase wixParent) : base(wixParent, "Package") {}
		
		#region Attribute Accessors
		/// <summary>
		/// Get/Set value of attribute '<code>AdminImage</code>'
		/// <br />
		/// Setting this attribute to "yes" will cause a summary information stream to be installed (a copy of a this stream was stored in a previous administrative installation), and no files or text streams will be installed to the target.
		/// </summary>
		public WixAYesNo AAdminImage {
			get { return _wixaAdminImage.Value; }
			set { _wixaAdminImage.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Comments</code>'
		/// <br />
		/// A textual description of the package.
		/// </summary>
		public WixAString AComments {
			get { return _wixaComments.Value; }
			set { _wixaComments.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Compressed</code>'
		/// <br />
		/// Sets whether the Package will contain compressed data (by setting the value of the word count) and whether WiX will embed all cabinets or ship them outside of the installer as files.
		/// </summary>
		public WixAYesNo ACompressed {
			get { return _wixaCompressed.Value; }
			set { _wixaCompressed.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Description</code>'
		/// <br />
		/// A free form description for the package.
		/// </summary>
		public WixAString ADescription {
			get { return _wixaDescription.Value; }
			set { _wixaDescription.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Id</code>'
		/// <br />
		/// A unique string for the package. Generally this should be a Windows Guid formed by a function like UuidCreate(). It is hightly recommended that you do not use the preview '*' character and instead hard-code Guids in the .wxs source files.
		/// </summary>
		public WixAGuid AId {
			get { return _wixaId.Value; }
			set { _wixaId.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>InstallerVersion</code>'
		/// <br />
		/// Version number of minimum required Windows installer for this package.
		/// </summary>
		public WixAInt AInstallerVersion {
			get { return _wixaInstallerVersion.Value; }
			set { _wixaInstallerVersion.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>InstallPrivileges</code>'
		/// <br />
		/// "limited"
		/// </summary>
		public WixAEnum<WixAET_Package_InstallPrivileges> AInstallPrivileges {
			get { return _wixaInstallPrivileges.Value; }
			set { _wixaInstallPrivileges.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>InstallScope</code>'
		/// <br />
		/// "perMachine"
		/// </summary>
		public WixAEnum<WixAET_Package_InstallScope> AInstallScope {
			get { return _wixaInstallScope.Value; }
			set { _wixaInstallScope.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Keywords</code>'
		/// <br />
		/// A semi-colon delimited list of keywords associated with the package.
		/// </summary>
		public WixAString AKeywords {
			get { return _wixaKeywords.Value; }
			set { _wixaKeywords.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Languages</code>'
		/// </summary>
		public WixAString ALanguages {
			get { return _wixaLanguages.Value; }
			set { _wixaLanguages.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Manufacturer</code>'
		/// <br />
		/// The manufacturer of the Package.
		/// </summary>
		public WixAString AManufacturer {
			get { return _wixaManufacturer.Value; }
			set { _wixaManufacturer.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Platform</code>'
		/// </summary>
		public WixAEnum<WixAET_Package_Platform> APlatform {
			get { return _wixaPlatform.Value; }
			set { _wixaPlatform.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>Platforms</code>'
		/// </summary>
		public WixAString APlatforms {
			get { return _wixaPlatforms.Value; }
			set { _wixaPlatforms.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>ReadOnly</code>'
		/// <br />
		/// Marks the package read-only.
		/// </summary>
		public WixAYesNoDefault AReadOnly {
			get { return _wixaReadOnly.Value; }
			set { _wixaReadOnly.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>ShortNames</code>'
		/// <br />
		/// Sets whether the installer will create files with long file names or short file names. When specifying a relative path to the long file name, the explicitly specified relative path to the long file name is always used.
		/// </summary>
		public WixAYesNo AShortNames {
			get { return _wixaShortNames.Value; }
			set { _wixaShortNames.Value = value; }
		}
		/// <summary>
		/// Get/Set value of attribute '<code>SummaryCodepage</code>'
		/// <br />
		/// Allows a custom codepage to be set for the Package
		/// </summary>
		public WixAString ASummaryCodepage {
			get { return _wixaSummaryCodepage.Value; }
			set { _wixaSummaryCodepage.Value = value; }
		}
		#endregion
	}
	
	
	/// <summary>
	/// Describes a PackageCertificates element. Its only children are DigitalCertificate entries
	/// keyed by a string id.
	/// </summary>
	public class WixPackageCertificates : WixElementBase {
		#region Elements
		protected WixElementWithIdsList<WixDigitalCertificate, WixAString> _wixDigitalCertificate;
		/// <summary>
		/// Get access to <code>DigitalCertificate</code> elements
		/// </summary>
		public WixElementWithIdsList<WixDigitalCertificate, WixAString> DigitalCertificate
			{ get { return _wixDigitalCertificate; } }
		#endregion
		
		// Constructor
		public WixPackageCertificates(WixElementBase wixParent) : base(wixParent, "PackageCertificates") {}
		#region _ElementOrderList
		/// <summary>
		/// DigitalCertificate is the only child type this element reports.
		/// </summary>
		protected override string[] _ElementOrderList { get { return new string[] {
			"DigitalCertificate",
		}; } }
		#endregion
	}
	#endregion
}
