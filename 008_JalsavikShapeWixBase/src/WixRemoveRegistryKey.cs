namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixRemoveRegistryKey
	//===========================================================================
	public class WixRemoveRegistryKey : WixElementBase
	{
		#region Members

		/// <summary>
		/// The base class is WixElementBase, so this element declares its own Id attribute below.
		/// </summary>
		public WixRemoveRegistryKey (WixElementBase wixParent) : base (wixParent, "RemoveRegistryKey")
		{
		}
		/// <summary>
		/// Has no child elements.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get {return new string[]{
				};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixRemoveRegistryKey
		//---------------------------------------------------------------------------
		#endregion Constructor


		#region Attributes

		/// <summary>
		/// Action: AAction
		/// 
		/// The action for the registry key at installation or
		/// uninstallation.
		/// </summary>
		public WixAEnum <WixAET_RemoveRegistryKey_Action> AAction
		{
			get {return _wixaAction.Value;}
			set {_wixaAction.Value = value;}
		}
		/// <summary>
		/// Action is optional and uses the enum for RemoveRegistryKey.
		/// </summary>
		protected WixAttribute <WixAEnum <WixAET_RemoveRegistryKey_Action>> _wixaAction = new WixAttribute <WixAEnum <WixAET_RemoveRegistryKey_Action>>
			("Action", WixAttributeNecessity.Optional);

		/// <summary>
		/// Id: AId
		/// 
		/// An identifier that uniquely identifies this tuple within the
		/// scope of the Control table. RemoveRegistryKey
		/// </summary>
		public WixAString AId
		{
			get {return _wixaId.Value;}
			set {_wixaId.Value = value;}
		}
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
		/// Key and Root are both optional in this model.
		/// </summary>
		protected WixAttribute <WixAString> _wixaKey = new WixAttribute <WixAString>
			("Key", WixAttributeNecessity.Optional);

		/// <summary>
		/// Root: ARegistryRoot
		/// 
		/// The predefined root key for the registry value.
		/// </summary>
		public WixARegistryRoot ARoot
		{
			get {return _wixaRoot.Value;}
			set {_wixaRoot.Value = value;}
		}
		protected WixAttribute <WixARegistryRoot> _wixaRoot = new WixAttribute <WixARegistryRoot>
			("Root", WixAttributeNecessity.Optional);
		#endregion Attributes
	}
}
