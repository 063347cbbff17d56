namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixRemoveRegistryValue
	//===========================================================================
	public class WixRemoveRegistryValue : WixElementBase
	{
		#region Members

		/// <summary>
		/// There is no Action attribute; the element removes only the value named by Name.
		/// </summary>
		public WixRemoveRegistryValue (WixElementBase wixParent) : base (wixParent, "RemoveRegistryValue")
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
		// WixRemoveRegistryValue
		//---------------------------------------------------------------------------
		#endregion Constructor


		#region Attributes

		/// <summary>
		/// Id: AId
		/// 
		/// An identifier that uniquely identifies this tuple within the
		/// scope of the Control table. RemoveRegistryKey or RemoveRegistryKey,
		/// depending upon Action RemoveRegistry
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
		protected WixAttribute <WixAString> _wixaKey = new WixAttribute <WixAString>
			("Key", WixAttributeNecessity.Optional);

		/// <summary>
		/// Name: AString
		/// 
		/// The name of the registry value.
		/// </summary>
		public WixAString AName
		{
			get {return _wixaName.Value;}
			set {_wixaName.Value = value;}
		}
		/// <summary>
		/// Name is optional. Leaving it out is not checked against Key or Root here.
		/// </summary>
		protected WixAttribute <WixAString> _wixaName = new WixAttribute <WixAString>
			("Name", WixAttributeNecessity.Optional);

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
