namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixRegistry
	//===========================================================================
	public class WixRegistry : WixElementBase
	{
		#region Members

		/// <summary>
		/// Permission children of this key. The list field is only declared here; the getter below
		/// returns whatever the field holds.
		/// </summary>
		protected WixElementsList <WixPermission> _wixPermission;
		protected WixElementsList <WixPermissionEx> _wixPermissionEx;
		/// <summary>
		/// Registry elements may nest inside one another, so a key path can be built as a tree of
		/// Registry children.
		/// </summary>
		protected WixElementsList <WixRegistry> _wixRegistry;
		protected WixElementsList <WixRegistryValue> _wixRegistryValue;

		/// <summary>
		/// Children are written in this order: Permission, PermissionEx, RegistryValue, then nested
		/// Registry. Each name must match the element name a child type passes to its base
		/// constructor, or that child cannot be placed by this list.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			// A new array is built on every read, so a caller that changes the returned array does
			// not change the order used later.
			get {return new string[]{
				"Permission",
				"PermissionEx",
				"RegistryValue",
				"Registry"};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixRegistry
		//---------------------------------------------------------------------------
		public WixRegistry (WixElementBase wixParent) : base (wixParent, "Registry")
		{
		}
		#endregion Constructor


		#region Attributes

		/// <summary>
		/// Exposes the backing list itself rather than a copy, so adding to it changes this
		/// element's children.
		/// </summary>
		public WixElementsList <WixPermission> Permission
		{
			get {return _wixPermission;}
		}
		
		public WixElementsList <WixPermissionEx> PermissionEx
		{
			get {return _wixPermissionEx;}
		}
		
		/// <summary>
		/// Nested Registry children, written last according to _ElementOrderList.
		/// </summary>
		public WixElementsList <WixRegistry> Registry
		{
			get {return _wixRegistry;}
		}
		
		public WixElementsList <WixRegistryValue> RegistryValue
		{
			get {return _wixRegistryValue;}
		}

		#endregion Attributes


		#region Attributes

		/// <summary>
		/// Action: ADAction
		/// 
		/// Specifies how this registry key will be handled. If Action
		/// is not specified, create will be used.
		/// Action/@Name In: Behavior Out: How it will be added Not add
		/// How it will be removed
		/// NotSet (Undefined) RegistryKey.Key does not reference it
		/// How to Handle Remove:0
		/// create Key will be created. The key will not be removed, even
		/// if the component it belongs to is uninstalled. If the key
		/// already exists it will not be changed, the installer will not
		/// take ownership of the key.
		/// Key is not installed Key will be created, but will not be
		/// removed.
		/// 
		/// createAndRemoveOnUninstall Key will be created. The key will be
		/// removed if the key is empty when the component it belongs to
		/// is uninstalled. The installer will only remove keys that it
		/// explicitly created, and will not recursively remove keys.
		/// Key is created Installer will remove the key if it still
		/// exists on uninstall.
		/// 
		/// createAndRemoveOnUninstall Key will be created. The key will be
		/// removed when the component it belongs to is uninstalled.
		/// Empty keys will be removed on uninstall by default. To force
		/// removal of non-empty keys, set the 'ForceDeleteOnUninstall'
		/// bit in the Attributes column. The installer will only remove
		/// keys that it explicitly created, and will not recursively
		/// remove keys. Key is created Installer will remove the key if
		/// it still exists on uninstall.
		/// 
		/// none Installer will do nothing with the key during install.
		/// 
		/// Key is not installed (Undefined)
		/// </summary>
		public WixAEnum <WixAET_Registry_Action> AAction
		{
			// Reads the typed value held by the attribute wrapper. Whether an unset attribute
			// appears in the output is decided by WixAttribute, not here.
			get {return _wixaAction.Value;}
			set {_wixaAction.Value = value;}
		}
		/// <summary>
		/// Optional, so a Registry element may leave out Action. The enum type is specific to
		/// Registry and is separate from the RegistryKey and RegistryValue action enums.
		/// </summary>
		protected WixAttribute <WixAEnum <WixAET_Registry_Action>> _wixaAction = new WixAttribute <WixAEnum <WixAET_Registry_Action>>
			("Action", WixAttributeNecessity.Optional);

		/// <summary>
		/// Id: AId
		/// 
		/// An identifier that uniquely identifies this tuple within the
		/// scope of WixRegistry table. This identifier should match the
		/// name of something in the registry that exists elsewhere on a
		/// user's machine, and is used by RemoveRegistry actions. *Table:
		/// RemoveRegistry Column: Name, 4 table: Remove
		/// Registry.Root/Key/Name This key will now be removed.
		/// </summary>
		public WixAString AId
		{
			get {return _wixaId.Value;}
			set {_wixaId.Value = value;}
		}
		/// <summary>
		/// Optional Id. This class derives from WixElementBase, not WixElementWithIdBase, so it
		/// keeps its own Id attribute.
		/// </summary>
		protected WixAttribute <WixAString> _wixaId = new WixAttribute <WixAString>
			("Id", WixAttributeNecessity.Optional);

		/// <summary>
		/// Key: AString
		/// 
		/// The key (path) to the registry key.
		/// </summary>
		public WixAString AKey
		{
			get {return _wixaKey.Value;}
			set {_wixaKey.Value = value;}
		}
		/// <summary>
		/// Key and Root are both optional here, unlike RegistrySearch where both are required.
		/// </summary>
		protected WixAttribute <WixAString> _wixaKey = new WixAttribute <WixAString>
			("Key", WixAttributeNecessity.Optional);

		/// <summary>
		/// KeyPath: AYesNo
		/// 
		/// When 'yes', the registry value for the component will be the
		/// key path for the component. Setting this attribute to 'yes'
		/// prevents directly setting KeyPath='yes' on a File element for
		/// the component.
		/// </summary>
		public WixAYesNo AKeyPath
		{
			get {return _wixaKeyPath.Value;}
			set {_wixaKeyPath.Value = value;}
		}
		/// <summary>
		/// KeyPath is kept as a yes/no value. Nothing in this class checks it against KeyPath
		/// settings on other children of the same component.
		/// </summary>
		protected WixAttribute <WixAYesNo> _wixaKeyPath = new WixAttribute <WixAYesNo>
			("KeyPath", WixAttributeNecessity.Optional);

		/// <summary>
		/// Name: AString
		/// 
		/// The name value for the registry key. If this value is omitted,
		/// the registry entry will set the default value for the given
		/// key.
		/// </summary>
		public WixAString AName
		{
			get {return _wixaName.Value;}
			set {_wixaName.Value = value;}
		}
		protected WixAttribute <WixAString> _wixaName = new WixAttribute <WixAString>
			("Name", WixAttributeNecessity.Optional);

		/// <summary>
		/// Root: ARegistryRoot
		/// 
		/// The predefined root key for the registry value. See Microsoft
		/// MSDN for a detailed discussion of these keys. 4 v1.7
		/// HKCR=HKEY_CLASSES_ROOT possible value is "HKCR" 3 v1.7
		/// HKCU=HKEY_CURRENT_USER possible value is "HKCU" 2 v1.7
		/// HKLM=HKEY_LOCAL_MACHINE possible value is "HKLM" 1 v1.7
		/// HKU=HKEY_USERS possible value is "HKU"
		/// See Also
		/// MSDN Win32 Platform Registry Functions
		/// 
		/// Windows 95 Registry
		/// 
		/// Windows NT Registry and Registration Database Structure
		/// 
		/// Predefined Keys
		/// </summary>
		public WixARegistryRoot ARoot
		{
			get {return _wixaRoot.Value;}
			set {_wixaRoot.Value = value;}
		}
		/// <summary>
		/// Root uses the shared WixARegistryRoot type, while RegistrySearch uses its own enum for
		/// the same attribute name.
		/// </summary>
		protected WixAttribute <WixARegistryRoot> _wixaRoot = new WixAttribute <WixARegistryRoot>
			("Root", WixAttributeNecessity.Optional);

		/// <summary>
		/// Type: ADAction
		/// 
		/// Type of registry key being written. This essentially controls
		/// which of the possible registry functions will be called to
		/// write the registry key. If type is 'multiString', the
		/// Registry element must have a MultiString child element for
		/// each string in the multistring.
		/// Type/@Name In: Behavior Out: Not add How it will be removed
		/// How it will be added How to Handle Remove:0
		/// expandable REG_EXPAND_SZ expandable string RegCreateKeyEx.
		/// REG_EXPAND_SZ and RegSetValueEx.REG_EXPAND_SZ
		/// 
		/// binary REG_BINARY the Value attribute must be a hexadecimal
		/// string. RegCreateKeyEx. REG_BINARY andRegSetValueEx.REG_BINARY
		/// 
		/// integer REG_DWORD If the name of a property is supplied, the
		/// value of the property is read at execution time; otherwise
		/// the value should be an integer RegCreateKeyEx. REG_DWORD and
		/// RegSetValueEx.REG_DWORD
		/// 
		/// string REG_SZ string property is read at execution time
		/// RegCreateKeyEx. REG_SZ and RegSetValueEx.REG_SZ
		/// 
		/// multiString REG_MULTI_SZ the Registry element must have a
		/// MultiString child element for each string
		/// RegCreateKeyEx.REG_MULTI_SZ and RegSetValueEx.REG_MULTI_SZ
		/// </summary>
		public WixAEnum <WixAET_Registry_Type> AType
		{
			get {return _wixaType.Value;}
			set {_wixaType.Value = value;}
		}
		/// <summary>
		/// The Type enum is specific to Registry. The multiString rule in the summary is not
		/// enforced by this class.
		/// </summary>
		protected WixAttribute <WixAEnum <WixAET_Registry_Type>> _wixaType = new WixAttribute <WixAEnum <WixAET_Registry_Type>>
			("Type", WixAttributeNecessity.Optional);

		/// <summary>
		/// Value: AString
		/// 
		/// The value to set the registry key to. If the key type is
		/// 'multiString', child elements, rather than this attribute,
		/// must be used to provide the MultiString element values. If the
		/// key type is 'binary' this value must be a hexadecimal string.
		/// If the key type is 'integer' and this value is not specified,
		/// a deferred custom action will need to be created to set the
		/// registry value.
		/// </summary>
		public WixAString AValue
		{
			get {return _wixaValue.Value;}
			set {_wixaValue.Value = value;}
		}
		/// <summary>
		/// Value is kept as a plain string, so a binary or integer value must already be in its
		/// text form when it is assigned.
		/// </summary>
		protected WixAttribute <WixAString> _wixaValue = new WixAttribute <WixAString>
			("Value", WixAttributeNecessity.Optional);
		#endregion Attributes
	}
}
