namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixRegistryKey
	//===========================================================================
	public class WixRegistryKey : WixElementBase
	{
		#region Members

		/// <summary>
		/// Permission children of the key. Only the getter below reads this field.
		/// </summary>
		protected WixElementsList <WixPermission> _wixPermission;
		protected WixElementsList <WixPermissionEx> _wixPermissionEx;
		/// <summary>
		/// RegistryKey elements may nest, so a key path can be written as a chain of RegistryKey
		/// children.
		/// </summary>
		protected WixElementsList <WixRegistryKey> _wixRegistryKey;
		protected WixElementsList <WixRegistryValue> _wixRegistryValue;

		/// <summary>
		/// Unlike Registry, nested keys and values come first here and the Permission entries come
		/// last. Keep this order in line with the schema when adding child types.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			// A new array is returned on every read.
			get {return new string[]{
				"RegistryKey",
				"RegistryValue",
				"Permission",
				"PermissionEx"};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixRegistryKey
		//---------------------------------------------------------------------------
		public WixRegistryKey (WixElementBase wixParent) : base (wixParent, "RegistryKey")
		{
		}
		#endregion Constructor


		#region Attributes

		public WixElementsList <WixPermission> Permission
		{
			get {return _wixPermission;}
		}
		
		public WixElementsList <WixPermissionEx> PermissionEx
		{
			get {return _wixPermissionEx;}
		}
		
		/// <summary>
		/// Nested RegistryKey children, written first according to _ElementOrderList.
		/// </summary>
		public WixElementsList <WixRegistryKey> RegistryKey
		{
			get {return _wixRegistryKey;}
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
		public WixAEnum <WixAET_RegistryKey_Action> AAction
		{
			get {return _wixaAction.Value;}
			set {_wixaAction.Value = value;}
		}
		/// <summary>
		/// Action uses the enum for RegistryKey and is optional.
		/// </summary>
		protected WixAttribute <WixAEnum <WixAET_RegistryKey_Action>> _wixaAction = new WixAttribute <WixAEnum <WixAET_RegistryKey_Action>>
			("Action", WixAttributeNecessity.Optional);

		/// <summary>
		/// Id: AId
		/// 
		/// Identifier of the registry key element.
		/// </summary>
		public WixAString AId
		{
			get {return _wixaId.Value;}
			set {_wixaId.Value = value;}
		}
		/// <summary>
		/// Id is declared here because the base class is WixElementBase. It is optional.
		/// </summary>
		protected WixAttribute <WixAString> _wixaId = new WixAttribute <WixAString>
			("Id", WixAttributeNecessity.Optional);

		/// <summary>
		/// Key: AString
		/// 
		/// Specifies the registry key
		/// </summary>
		public WixAString AKey
		{
			get {return _wixaKey.Value;}
			set {_wixaKey.Value = value;}
		}
		/// <summary>
		/// Key is optional in this model; no check here requires it when Root is set.
		/// </summary>
		protected WixAttribute <WixAString> _wixaKey = new WixAttribute <WixAString>
			("Key", WixAttributeNecessity.Optional);

		/// <summary>
		/// Root: ARegistryRoot
		/// 
		/// The root key for the registry value. See Microsoft MSDN for
		/// a detailed discussion of these keys. 4 v1.7 HKCR=HKEY_CLASSES_ROOT
		/// possible value is "HKCR" 3 v1.7 HKCU=HKEY_CURRENT_USER possible
		/// value is "HKCU" 2 v1.7 HKLM=HKEY_LOCAL_MACHINE possible value
		/// is "HKLM" 1 v1.7 HKU=HKEY_USERS possible value is "HKU" See
		/// AlsoMSDN Win32 Platform Registry Functions Windows 95 Registry
		/// Windows NT Registry and Registration Database Structure Predefined
		/// Keys
		/// </summary>
		public WixARegistryRoot ARoot
		{
			get {return _wixaRoot.Value;}
			set {_wixaRoot.Value = value;}
		}
		/// <summary>
		/// Root uses the shared WixARegistryRoot type.
		/// </summary>
		protected WixAttribute <WixARegistryRoot> _wixaRoot = new WixAttribute <WixARegistryRoot>
			("Root", WixAttributeNecessity.Optional);
		#endregion Attributes
	}
}
