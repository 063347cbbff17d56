/*
 * Models the Component element as an object tree. Scalar attributes such as Guid, Directory and
 * KeyPath are held in WixAttribute fields and fronted by A-prefixed pass-through properties. Child
 * elements are exposed as typed collections, one per child element name. Collections whose element
 * type has an Id use WixElementWithIdsList, with the Id's wrapper type as the second parameter.
 * The others use WixElementsList. _ElementOrderList gives the names of every child collection in
 * one fixed sequence. That sequence groups the core entries first, then the ComPlus, message queue
 * and other extension entries, and it does not follow the alphabetical declaration order of the
 * properties.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixComponent : WixElementWithIdBase<WixAString>
	{
		/// <summary>
		/// Attribute types vary here: ComPlusFlags and DiskId are WixAInt, Guid is WixAGuid,
		/// Location wraps the WixAET_Component_Location enum, and the rest are yes/no or string
		/// values. A value set through a property must be of that wrapper type.
		/// </summary>
		protected WixAttribute<WixAInt> _wixaComPlusFlags = new WixAttribute<WixAInt>("ComPlusFlags", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaDirectory = new WixAttribute<WixAString>("Directory", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaDisableRegistryReflection = new WixAttribute<WixAYesNo>("DisableRegistryReflection", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAInt> _wixaDiskId = new WixAttribute<WixAInt>("DiskId", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaFeature = new WixAttribute<WixAString>("Feature", WixAttributeNecessity.Optional);
		/// <summary>
		/// Guid is the only attribute this class marks Required; every other attribute declared
		/// here is Optional.
		/// </summary>
		protected WixAttribute<WixAGuid> _wixaGuid = new WixAttribute<WixAGuid>("Guid", WixAttributeNecessity.Required);
		protected WixAttribute<WixAYesNo> _wixaKeyPath = new WixAttribute<WixAYesNo>("KeyPath", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAEnum<WixAET_Component_Location>> _wixaLocation = new WixAttribute<WixAEnum<WixAET_Component_Location>>("Location", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaNeverOverwrite = new WixAttribute<WixAYesNo>("NeverOverwrite", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaPermanent = new WixAttribute<WixAYesNo>("Permanent", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaShared = new WixAttribute<WixAYesNo>("Shared", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaSharedDllRefCount = new WixAttribute<WixAYesNo>("SharedDllRefCount", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaTransitive = new WixAttribute<WixAYesNo>("Transitive", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaUninstallWhenSuperseded = new WixAttribute<WixAYesNo>("UninstallWhenSuperseded", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaWin64 = new WixAttribute<WixAYesNo>("Win64", WixAttributeNecessity.Optional);
		/// <summary>
		/// Unlike the ComPlus element classes, this constructor assigns no _xmlNamespace, so
		/// Component keeps whatever namespace the base class sets up.
		/// </summary>
		public WixComponent(WixElementBase wixParent)
			: base(wixParent, "Component")
		{
		}
		/// <summary>
		/// The names in this list correspond one to one with the collection properties declared
		/// below, from AppId through SqlString. Adding a new child collection means adding both a
		/// property and its name here, in the position it should take in the sequence.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get {
				// A new array is built on every read, so a caller that reorders or edits the
				// returned array cannot change the sequence seen by the next caller.
				return new string[] { 
					@"AppId",
					@"Category",
					@"Class",
					@"Condition",
					@"CopyFile",
					@"CreateFolder",
					@"Environment",
					@"Extension",
					@"File",
					@"IniFile",
					@"Interface",
					@"IsolateComponent",
					@"ODBCDataSource",
					@"ODBCDriver",
					@"ODBCTranslator",
					@"ProgId",
					@"Registry",
					@"RegistryKey",
					@"RegistryValue",
					@"RemoveFile",
					@"RemoveFolder",
					@"RemoveRegistryKey",
					@"RemoveRegistryValue",
					@"ReserveCost",
					@"ServiceControl",
					@"ServiceConfig",
					@"ServiceConfigFailureActions",
					@"ServiceInstall",
					@"Shortcut",
					@"SymbolPath",
					@"TypeLib",
					@"ComPlusPartition",
					@"ComPlusPartitionRole",
					@"ComPlusUserInPartitionRole",
					@"ComPlusGroupInPartitionRole",
					@"ComPlusPartitionUser",
					@"ComPlusApplication",
					@"ComPlusApplicationRole",
					@"ComPlusUserInApplicationRole",
					@"ComPlusGroupInApplicationRole",
					@"ComPlusAssembly",
					@"ComPlusRoleForComponent",
					@"ComPlusRoleForInterface",
					@"ComPlusRoleForMethod",
					@"ComPlusSubscription",
					@"MessageQueue",
					@"MessageQueuePermission",
					@"Driver",
					@"FirewallException",
					@"EventSource",
					@"FileShare",
					@"InternetShortcut",
					@"PerformanceCategory",
					@"User",
					@"XmlFile",
					@"XmlConfig",
					@"WebFilter",
					@"WebAppPool",
					@"Certificate",
					@"WebProperty",
					@"WebVirtualDir",
					@"WebDir",
					@"WebSite",
					@"WebServiceExtension",
					@"SqlDatabase",
					@"SqlScript",
					@"SqlString",
				};
			}
		}
		/// <summary>
		/// Each child collection is a protected field behind a get-only property. Callers work with
		/// the list the property returns and cannot replace it from outside; subclasses can,
		/// because the field is protected.
		/// </summary>
		protected WixElementWithIdsList<WixAppId, WixAGuid> _wixAppId;
		/// <summary>
		/// The second type argument is the Id wrapper type of the child element. AppId, Category,
		/// Class, Interface and TypeLib take WixAGuid, while most other lists with Ids take
		/// WixAString.
		/// </summary>
		public WixElementWithIdsList<WixAppId, WixAGuid> AppId
		{
			get { return _wixAppId; }
		}
		protected WixElementWithIdsList<WixCategory, WixAGuid> _wixCategory;
		public WixElementWithIdsList<WixCategory, WixAGuid> Category
		{
			get { return _wixCategory; }
		}
		/// <summary>
		/// Certificate is declared here in alphabetical order, but in _ElementOrderList it sits
		/// among the web entries, after WebAppPool.
		/// </summary>
		protected WixElementWithIdsList<WixCertificate, WixAString> _wixCertificate;
		public WixElementWithIdsList<WixCertificate, WixAString> Certificate
		{
			get { return _wixCertificate; }
		}
		protected WixElementWithIdsList<WixClass, WixAGuid> _wixClass;
		public WixElementWithIdsList<WixClass, WixAGuid> Class
		{
			get { return _wixClass; }
		}
		/// <summary>
		/// The ComPlus collections that follow all use WixAString as their Id type. In
		/// _ElementOrderList they appear as a block after TypeLib, with partition entries before
		/// application entries, rather than in this alphabetical order.
		/// </summary>
		protected WixElementWithIdsList<WixComPlusApplication, WixAString> _wixComPlusApplication;
		public WixElementWithIdsList<WixComPlusApplication, WixAString> ComPlusApplication
		{
			get { return _wixComPlusApplication; }
		}
		protected WixElementWithIdsList<WixComPlusApplicationRole, WixAString> _wixComPlusApplicationRole;
		public WixElementWithIdsList<WixComPlusApplicationRole, WixAString> ComPlusApplicationRole
		{
			get { return _wixComPlusApplicationRole; }
		}
		protected WixElementWithIdsList<WixComPlusAssembly, WixAString> _wixComPlusAssembly;
		public WixElementWithIdsList<WixComPlusAssembly, WixAString> ComPlusAssembly
		{
			get { return _wixComPlusAssembly; }
		}
		protected WixElementWithIdsList<WixComPlusGroupInApplicationRole, WixAString> _wixComPlusGroupInApplicationRole;
		public WixElementWithIdsList<WixComPlusGroupInApplicationRole, WixAString> ComPlusGroupInApplicationRole
		{
			get { return _wixComPlusGroupInApplicationRole; }
		}
		protected WixElementWithIdsList<WixComPlusGroupInPartitionRole, WixAString> _wixComPlusGroupInPartitionRole;
		public WixElementWithIdsList<WixComPlusGroupInPartitionRole, WixAString> ComPlusGroupInPartitionRole
		{
			get { return _wixComPlusGroupInPartitionRole; }
		}
		protected WixElementWithIdsList<WixComPlusPartition, WixAString> _wixComPlusPartition;
		public WixElementWithIdsList<WixComPlusPartition, WixAString> ComPlusPartition
		{
			get { return _wixComPlusPartition; }
		}
		protected WixElementWithIdsList<WixComPlusPartitionRole, WixAString> _wixComPlusPartitionRole;
		public WixElementWithIdsList<WixComPlusPartitionRole, WixAString> ComPlusPartitionRole
		{
			get { return _wixComPlusPartitionRole; }
		}
		protected WixElementWithIdsList<WixComPlusPartitionUser, WixAString> _wixComPlusPartitionUser;
		public WixElementWithIdsList<WixComPlusPartitionUser, WixAString> ComPlusPartitionUser
		{
			get { return _wixComPlusPartitionUser; }
		}
		protected WixElementWithIdsList<WixComPlusRoleForComponent, WixAString> _wixComPlusRoleForComponent;
		public WixElementWithIdsList<WixComPlusRoleForComponent, WixAString> ComPlusRoleForComponent
		{
			get { return _wixComPlusRoleForComponent; }
		}
		protected WixElementWithIdsList<WixComPlusRoleForInterface, WixAString> _wixComPlusRoleForInterface;
		public WixElementWithIdsList<WixComPlusRoleForInterface, WixAString> ComPlusRoleForInterface
		{
			get { return _wixComPlusRoleForInterface; }
		}
		protected WixElementWithIdsList<WixComPlusRoleForMethod, WixAString> _wixComPlusRoleForMethod;
		public WixElementWithIdsList<WixComPlusRoleForMethod, WixAString> ComPlusRoleForMethod
		{
			get { return _wixComPlusRoleForMethod; }
		}
		/// <summary>
		/// WixComPlusSubscription exposes its AId as WixAString, which matches this list's second
		/// type argument; the two user-in-role lists below pair up the same way.
		/// </summary>
		protected WixElementWithIdsList<WixComPlusSubscription, WixAString> _wixComPlusSubscription;
		public WixElementWithIdsList<WixComPlusSubscription, WixAString> ComPlusSubscription
		{
			get { return _wixComPlusSubscription; }
		}
		protected WixElementWithIdsList<WixComPlusUserInApplicationRole, WixAString> _wixComPlusUserInApplicationRole;
		public WixElementWithIdsList<WixComPlusUserInApplicationRole, WixAString> ComPlusUserInApplicationRole
		{
			get { return _wixComPlusUserInApplicationRole; }
		}
		protected WixElementWithIdsList<WixComPlusUserInPartitionRole, WixAString> _wixComPlusUserInPartitionRole;
		public WixElementWithIdsList<WixComPlusUserInPartitionRole, WixAString> ComPlusUserInPartitionRole
		{
			get { return _wixComPlusUserInPartitionRole; }
		}
		/// <summary>
		/// Condition uses WixElementsList, which takes only the element type and no Id type.
		/// CreateFolder, Driver, EventSource, File, IsolateComponent, PerformanceCategory, the
		/// Registry and RemoveRegistry lists, ServiceConfig, ServiceConfigFailureActions,
		/// ServiceInstall and SymbolPath follow the same pattern.
		/// </summary>
		protected WixElementsList<WixCondition> _wixCondition;
		public WixElementsList<WixCondition> Condition
		{
			get { return _wixCondition; }
		}
		protected WixElementWithIdsList<WixCopyFile, WixAString> _wixCopyFile;
		public WixElementWithIdsList<WixCopyFile, WixAString> CopyFile
		{
			get { return _wixCopyFile; }
		}
		protected WixElementsList<WixCreateFolder> _wixCreateFolder;
		public WixElementsList<WixCreateFolder> CreateFolder
		{
			get { return _wixCreateFolder; }
		}
		/// <summary>
		/// Driver sits alphabetically here, but _ElementOrderList places it after
		/// MessageQueuePermission.
		/// </summary>
		protected WixElementsList<WixDriver> _wixDriver;
		public WixElementsList<WixDriver> Driver
		{
			get { return _wixDriver; }
		}
		protected WixElementWithIdsList<WixEnvironment, WixAString> _wixEnvironment;
		public WixElementWithIdsList<WixEnvironment, WixAString> Environment
		{
			get { return _wixEnvironment; }
		}
		protected WixElementsList<WixEventSource> _wixEventSource;
		public WixElementsList<WixEventSource> EventSource
		{
			get { return _wixEventSource; }
		}
		protected WixElementWithIdsList<WixExtension, WixAString> _wixExtension;
		public WixElementWithIdsList<WixExtension, WixAString> Extension
		{
			get { return _wixExtension; }
		}
		/// <summary>
		/// File is held in an Id-less WixElementsList, unlike CopyFile and RemoveFile, which are
		/// keyed by WixAString.
		/// </summary>
		protected WixElementsList<WixFile> _wixFile;
		public WixElementsList<WixFile> File
		{
			get { return _wixFile; }
		}
		protected WixElementWithIdsList<WixFileShare, WixAString> _wixFileShare;
		public WixElementWithIdsList<WixFileShare, WixAString> FileShare
		{
			get { return _wixFileShare; }
		}
		protected WixElementWithIdsList<WixFirewallException, WixAString> _wixFirewallException;
		public WixElementWithIdsList<WixFirewallException, WixAString> FirewallException
		{
			get { return _wixFirewallException; }
		}
		protected WixElementWithIdsList<WixIniFile, WixAString> _wixIniFile;
		public WixElementWithIdsList<WixIniFile, WixAString> IniFile
		{
			get { return _wixIniFile; }
		}
		/// <summary>
		/// Interface is keyed by WixAGuid, like Class and TypeLib.
		/// </summary>
		protected WixElementWithIdsList<WixInterface, WixAGuid> _wixInterface;
		public WixElementWithIdsList<WixInterface, WixAGuid> Interface
		{
			get { return _wixInterface; }
		}
		protected WixElementWithIdsList<WixInternetShortcut, WixAString> _wixInternetShortcut;
		public WixElementWithIdsList<WixInternetShortcut, WixAString> InternetShortcut
		{
			get { return _wixInternetShortcut; }
		}
		protected WixElementsList<WixIsolateComponent> _wixIsolateComponent;
		public WixElementsList<WixIsolateComponent> IsolateComponent
		{
			get { return _wixIsolateComponent; }
		}
		/// <summary>
		/// MessageQueue and MessageQueuePermission follow the ComPlus block directly in
		/// _ElementOrderList.
		/// </summary>
		protected WixElementWithIdsList<WixMessageQueue, WixAString> _wixMessageQueue;
		public WixElementWithIdsList<WixMessageQueue, WixAString> MessageQueue
		{
			get { return _wixMessageQueue; }
		}
		protected WixElementWithIdsList<WixMessageQueuePermission, WixAString> _wixMessageQueuePermission;
		public WixElementWithIdsList<WixMessageQueuePermission, WixAString> MessageQueuePermission
		{
			get { return _wixMessageQueuePermission; }
		}
		protected WixElementWithIdsList<WixODBCDataSource, WixAString> _wixODBCDataSource;
		public WixElementWithIdsList<WixODBCDataSource, WixAString> ODBCDataSource
		{
			get { return _wixODBCDataSource; }
		}
		protected WixElementWithIdsList<WixODBCDriver, WixAString> _wixODBCDriver;
		public WixElementWithIdsList<WixODBCDriver, WixAString> ODBCDriver
		{
			get { return _wixODBCDriver; }
		}
		protected WixElementWithIdsList<WixODBCTranslator, WixAString> _wixODBCTranslator;
		public WixElementWithIdsList<WixODBCTranslator, WixAString> ODBCTranslator
		{
			get { return _wixODBCTranslator; }
		}
		protected WixElementsList<WixPerformanceCategory> _wixPerformanceCategory;
		public WixElementsList<WixPerformanceCategory> PerformanceCategory
		{
			get { return _wixPerformanceCategory; }
		}
		protected WixElementWithIdsList<WixProgId, WixAString> _wixProgId;
		public WixElementWithIdsList<WixProgId, WixAString> ProgId
		{
			get { return _wixProgId; }
		}
		/// <summary>
		/// Registry, RegistryKey and RegistryValue are all Id-less lists, and they appear
		/// consecutively in _ElementOrderList, followed by RemoveFile.
		/// </summary>
		protected WixElementsList<WixRegistry> _wixRegistry;
		public WixElementsList<WixRegistry> Registry
		{
			get { return _wixRegistry; }
		}
		protected WixElementsList<WixRegistryKey> _wixRegistryKey;
		public WixElementsList<WixRegistryKey> RegistryKey
		{
			get { return _wixRegistryKey; }
		}
		protected WixElementsList<WixRegistryValue> _wixRegistryValue;
		public WixElementsList<WixRegistryValue> RegistryValue
		{
			get { return _wixRegistryValue; }
		}
		protected WixElementWithIdsList<WixRemoveFile, WixAString> _wixRemoveFile;
		public WixElementWithIdsList<WixRemoveFile, WixAString> RemoveFile
		{
			get { return _wixRemoveFile; }
		}
		protected WixElementWithIdsList<WixRemoveFolder, WixAString> _wixRemoveFolder;
		public WixElementWithIdsList<WixRemoveFolder, WixAString> RemoveFolder
		{
			get { return _wixRemoveFolder; }
		}
		protected WixElementsList<WixRemoveRegistryKey> _wixRemoveRegistryKey;
		public WixElementsList<WixRemoveRegistryKey> RemoveRegistryKey
		{
			get { return _wixRemoveRegistryKey; }
		}
		protected WixElementsList<WixRemoveRegistryValue> _wixRemoveRegistryValue;
		public WixElementsList<WixRemoveRegistryValue> RemoveRegistryValue
		{
			get { return _wixRemoveRegistryValue; }
		}
		protected WixElementWithIdsList<WixReserveCost, WixAString> _wixReserveCost;
		public WixElementWithIdsList<WixReserveCost, WixAString> ReserveCost
		{
			get { return _wixReserveCost; }
		}
		/// <summary>
		/// ServiceConfig is Id-less while ServiceControl is keyed by WixAString. Note that
		/// _ElementOrderList puts ServiceControl before ServiceConfig, the reverse of the
		/// declaration order here.
		/// </summary>
		protected WixElementsList<WixServiceConfig> _wixServiceConfig;
		public WixElementsList<WixServiceConfig> ServiceConfig
		{
			get { return _wixServiceConfig; }
		}
		protected WixElementsList<WixServiceConfigFailureActions> _wixServiceConfigFailureActions;
		public WixElementsList<WixServiceConfigFailureActions> ServiceConfigFailureActions
		{
			get { return _wixServiceConfigFailureActions; }
		}
		protected WixElementWithIdsList<WixServiceControl, WixAString> _wixServiceControl;
		public WixElementWithIdsList<WixServiceControl, WixAString> ServiceControl
		{
			get { return _wixServiceControl; }
		}
		protected WixElementsList<WixServiceInstall> _wixServiceInstall;
		public WixElementsList<WixServiceInstall> ServiceInstall
		{
			get { return _wixServiceInstall; }
		}
		protected WixElementWithIdsList<WixShortcut, WixAString> _wixShortcut;
		public WixElementWithIdsList<WixShortcut, WixAString> Shortcut
		{
			get { return _wixShortcut; }
		}
		/// <summary>
		/// The three Sql lists close _ElementOrderList, in the order SqlDatabase, SqlScript,
		/// SqlString.
		/// </summary>
		protected WixElementWithIdsList<WixSqlDatabase, WixAString> _wixSqlDatabase;
		public WixElementWithIdsList<WixSqlDatabase, WixAString> SqlDatabase
		{
			get { return _wixSqlDatabase; }
		}
		protected WixElementWithIdsList<WixSqlScript, WixAString> _wixSqlScript;
		public WixElementWithIdsList<WixSqlScript, WixAString> SqlScript
		{
			get { return _wixSqlScript; }
		}
		protected WixElementWithIdsList<WixSqlString, WixAString> _wixSqlString;
		public WixElementWithIdsList<WixSqlString, WixAString> SqlString
		{
			get { return _wixSqlString; }
		}
		protected WixElementsList<WixSymbolPath> _wixSymbolPath;
		public WixElementsList<WixSymbolPath> SymbolPath
		{
			get { return _wixSymbolPath; }
		}
		/// <summary>
		/// TypeLib is the last core entry in _ElementOrderList before the ComPlus block begins.
		/// </summary>
		protected WixElementWithIdsList<WixTypeLib, WixAGuid> _wixTypeLib;
		public WixElementWithIdsList<WixTypeLib, WixAGuid> TypeLib
		{
			get { return _wixTypeLib; }
		}
		/// <summary>
		/// User appears in _ElementOrderList between PerformanceCategory and XmlFile, not among the
		/// core entries.
		/// </summary>
		protected WixElementWithIdsList<WixUser, WixAString> _wixUser;
		public WixElementWithIdsList<WixUser, WixAString> User
		{
			get { return _wixUser; }
		}
		protected WixElementWithIdsList<WixWebAppPool, WixAString> _wixWebAppPool;
		public WixElementWithIdsList<WixWebAppPool, WixAString> WebAppPool
		{
			get { return _wixWebAppPool; }
		}
		protected WixElementWithIdsList<WixWebDir, WixAString> _wixWebDir;
		public WixElementWithIdsList<WixWebDir, WixAString> WebDir
		{
			get { return _wixWebDir; }
		}
		protected WixElementWithIdsList<WixWebFilter, WixAString> _wixWebFilter;
		public WixElementWithIdsList<WixWebFilter, WixAString> WebFilter
		{
			get { return _wixWebFilter; }
		}
		/// <summary>
		/// WebProperty is the only collection keyed by an enum wrapper,
		/// WixAEnum&lt;WixAET_WebProperty_Id&gt;, so its children's Ids come from that enum rather
		/// than free strings.
		/// </summary>
		protected WixElementWithIdsList<WixWebProperty, WixAEnum<WixAET_WebProperty_Id>> _wixWebProperty;
		public WixElementWithIdsList<WixWebProperty, WixAEnum<WixAET_WebProperty_Id>> WebProperty
		{
			get { return _wixWebProperty; }
		}
		protected WixElementWithIdsList<WixWebServiceExtension, WixAString> _wixWebServiceExtension;
		public WixElementWithIdsList<WixWebServiceExtension, WixAString> WebServiceExtension
		{
			get { return _wixWebServiceExtension; }
		}
		protected WixElementWithIdsList<WixWebSite, WixAString> _wixWebSite;
		public WixElementWithIdsList<WixWebSite, WixAString> WebSite
		{
			get { return _wixWebSite; }
		}
		protected WixElementWithIdsList<WixWebVirtualDir, WixAString> _wixWebVirtualDir;
		public WixElementWithIdsList<WixWebVirtualDir, WixAString> WebVirtualDir
		{
			get { return _wixWebVirtualDir; }
		}
		protected WixElementWithIdsList<WixXmlConfig, WixAString> _wixXmlConfig;
		public WixElementWithIdsList<WixXmlConfig, WixAString> XmlConfig
		{
			get { return _wixXmlConfig; }
		}
		/// <summary>
		/// XmlFile is listed before XmlConfig in _ElementOrderList, although it is declared after
		/// it here.
		/// </summary>
		protected WixElementWithIdsList<WixXmlFile, WixAString> _wixXmlFile;
		public WixElementWithIdsList<WixXmlFile, WixAString> XmlFile
		{
			get { return _wixXmlFile; }
		}
		/// <summary>
		/// The attribute properties from here to the end are plain pass-throughs to each
		/// WixAttribute's Value and perform no checks; a set replaces the stored value.
		/// </summary>
		public WixAInt AComPlusFlags
		{
			get { return _wixaComPlusFlags.Value; }
			set { _wixaComPlusFlags.Value = value; }
		}
		public WixAString ADirectory
		{
			get { return _wixaDirectory.Value; }
			set { _wixaDirectory.Value = value; }
		}
		public WixAYesNo ADisableRegistryReflection
		{
			get { return _wixaDisableRegistryReflection.Value; }
			set { _wixaDisableRegistryReflection.Value = value; }
		}
		public WixAInt ADiskId
		{
			get { return _wixaDiskId.Value; }
			set { _wixaDiskId.Value = value; }
		}
		public WixAString AFeature
		{
			get { return _wixaFeature.Value; }
			set { _wixaFeature.Value = value; }
		}
		/// <summary>
		/// AGuid fronts the one attribute marked Required; nothing in this class makes sure it has
		/// been set.
		/// </summary>
		public WixAGuid AGuid
		{
			get { return _wixaGuid.Value; }
			set { _wixaGuid.Value = value; }
		}
		/// <summary>
		/// The new modifier hides the inherited AId with a property of the same WixAString type
		/// that forwards both ways to base.AId. The value is therefore the same whichever reference
		/// type is used.
		/// </summary>
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		public WixAYesNo AKeyPath
		{
			get { return _wixaKeyPath.Value; }
			set { _wixaKeyPath.Value = value; }
		}
		/// <summary>
		/// ALocation holds an enum wrapper, so only values of WixAET_Component_Location can be
		/// assigned.
		/// </summary>
		public WixAEnum<WixAET_Component_Location> ALocation
		{
			get { return _wixaLocation.Value; }
			set { _wixaLocation.Value = value; }
		}
		public WixAYesNo ANeverOverwrite
		{
			get { return _wixaNeverOverwrite.Value; }
			set { _wixaNeverOverwrite.Value = value; }
		}
		public WixAYesNo APermanent
		{
			get { return _wixaPermanent.Value; }
			set { _wixaPermanent.Value = value; }
		}
		public WixAYesNo AShared
		{
			get { return _wixaShared.Value; }
			set { _wixaShared.Value = value; }
		}
		public WixAYesNo ASharedDllRefCount
		{
			get { return _wixaSharedDllRefCount.Value; }
			set { _wixaSharedDllRefCount.Value = value; }
		}
		public WixAYesNo ATransitive
		{
			get { return _wixaTransitive.Value; }
			set { _wixaTransitive.Value = value; }
		}
		public WixAYesNo AUninstallWhenSuperseded
		{
			get { return _wixaUninstallWhenSuperseded.Value; }
			set { _wixaUninstallWhenSuperseded.Value = value; }
		}
		/// <summary>
		/// AWin64 is a yes/no attribute like the other flags above it; it is exposed here without
		/// any checks.
		/// </summary>
		public WixAYesNo AWin64
		{
			get { return _wixaWin64.Value; }
			set { _wixaWin64.Value = value; }
		}
	}
}
