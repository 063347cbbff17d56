namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixServiceDependency
	//===========================================================================
	public class WixServiceDependency : WixElementWithIdBase <WixAString>
	{
		#region Members

		/// <summary>
		/// The Id names the service that must run first, so it is not a free identifier.
		/// </summary>
		public WixServiceDependency (WixElementBase wixParent) : base (wixParent, "ServiceDependency")
		{
		}
		protected override string[] _ElementOrderList
		{
			get {return new string[]{
				};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixServiceDependency
		//---------------------------------------------------------------------------
		#endregion Constructor


		#region Attributes

		/// <summary>
		/// Group: AYesNo
		/// 
		/// The name of the service specified in the Id attribute is
		/// actually the name of a child load order group (that is a name
		/// in HKLM\System\CurrentControlSet\GroupOrderList).
		/// </summary>
		public WixAYesNo AGroup
		{
			get {return _wixaGroup.Value;}
			set {_wixaGroup.Value = value;}
		}
		/// <summary>
		/// When Group is yes, the Id names a load order group and not a service.
		/// </summary>
		protected WixAttribute <WixAYesNo> _wixaGroup = new WixAttribute <WixAYesNo>
			("Group", WixAttributeNecessity.Optional);

		/// <summary>
		/// Id: AId
		/// 
		/// The identifier of another service that must be running before
		/// the current service can be started. This may be prefixed with
		/// a backslash to indicate that the identifier is that of a child
		/// load order group.
		/// </summary>
		public new WixAString AId
		{
			// According to the summary, the Id may start with a backslash to mark it as a group.
			get {return base.AId;}
			set {base.AId = value;}
		}
		#endregion Attributes
	}
}
