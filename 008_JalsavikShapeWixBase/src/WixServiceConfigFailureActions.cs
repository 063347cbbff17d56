namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixServiceConfigFailureActions
	//===========================================================================
	public class WixServiceConfigFailureActions : WixElementBase
	{
		#region Members

		/// <summary>
		/// Failure children list the actions to take, in order.
		/// </summary>
		protected WixElementsList <WixFailure> _wixFailure;

		protected override string[] _ElementOrderList
		{
			get {return new string[]{
				"Failure"};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixServiceConfigFailureActions
		//---------------------------------------------------------------------------
		public WixServiceConfigFailureActions (WixElementBase wixParent) : base (wixParent, "ServiceConfigFailureActions")
		{
		}
		#endregion Constructor

		#region Attributes

		public WixElementsList <WixFailure> Failure
		{
			get {return _wixFailure;}
		}
		#endregion Attributes


		#region Attributes

		/// <summary>
		/// Command: AString
		/// 
		/// The command line to be run.
		/// </summary>
		public WixAString ACommand
		{
			get {return _wixaCommand.Value;}
			set {_wixaCommand.Value = value;}
		}
		/// <summary>
		/// Command, RebootMessage and ResetPeriod are all optional strings that are passed through
		/// unchecked.
		/// </summary>
		protected WixAttribute <WixAString> _wixaCommand = new WixAttribute <WixAString>
			("Command", WixAttributeNecessity.Optional);

		public WixAString AId
		{
			get {return _wixaId.Value;}
			set {_wixaId.Value = value;}
		}
		protected WixAttribute <WixAString> _wixaId = new WixAttribute <WixAString>
			("Id", WixAttributeNecessity.Optional);

		/// <summary>
		/// OnInstall: AYesNo
		/// 
		/// The service configuration should be applied on installation.
		/// </summary>
		public WixAYesNo AOnInstall
		{
			get {return _wixaOnInstall.Value;}
			set {_wixaOnInstall.Value = value;}
		}
		protected WixAttribute <WixAYesNo> _wixaOnInstall = new WixAttribute <WixAYesNo>
			("OnInstall", WixAttributeNecessity.Optional);

		/// <summary>
		/// OnReinstall: AYesNo
		/// 
		/// The service configuration should be applied on reinstallation.
		/// </summary>
		public WixAYesNo AOnReinstall
		{
			get {return _wixaOnReinstall.Value;}
			set {_wixaOnReinstall.Value = value;}
		}
		protected WixAttribute <WixAYesNo> _wixaOnReinstall = new WixAttribute <WixAYesNo>
			("OnReinstall", WixAttributeNecessity.Optional);

		/// <summary>
		/// OnUninstall: AYesNo
		/// 
		/// The service configuration should be applied on uninstallation.
		/// </summary>
		public WixAYesNo AOnUninstall
		{
			get {return _wixaOnUninstall.Value;}
			set {_wixaOnUninstall.Value = value;}
		}
		protected WixAttribute <WixAYesNo> _wixaOnUninstall = new WixAttribute <WixAYesNo>
			("OnUninstall", WixAttributeNecessity.Optional);

		/// <summary>
		/// RebootMessage: AString
		/// 
		/// The text of the message to be broadcast.
		/// </summary>
		public WixAString ARebootMessage
		{
			get {return _wixaRebootMessage.Value;}
			set {_wixaRebootMessage.Value = value;}
		}
		protected WixAttribute <WixAString> _wixaRebootMessage = new WixAttribute <WixAString>
			("RebootMessage", WixAttributeNecessity.Optional);

		/// <summary>
		/// ResetPeriod: AString
		/// 
		/// The length of time, in days, after which the failure
		/// count should be reset to zero if no failure occurs.
		/// Specifying 0xFFFFFFFF indicates that the failure count
		/// should never be reset.
		/// </summary>
		public WixAString AResetPeriod
		{
			get {return _wixaResetPeriod.Value;}
			set {_wixaResetPeriod.Value = value;}
		}
		/// <summary>
		/// Counted in days. 0xFFFFFFFF means the failure count is never reset, so this value must
		/// be written as text in that exact form.
		/// </summary>
		protected WixAttribute <WixAString> _wixaResetPeriod = new WixAttribute <WixAString>
			("ResetPeriod", WixAttributeNecessity.Optional);

		/// <summary>
		/// ServiceName: AString
		/// 
		/// An optional override of the ServiceInstall@Name attribute used
		/// to find the service to configure.
		/// </summary>
		public WixAString AServiceName
		{
			get {return _wixaServiceName.Value;}
			set {_wixaServiceName.Value = value;}
		}
		/// <summary>
		/// An optional override of the service name used to find the service.
		/// </summary>
		protected WixAttribute <WixAString> _wixaServiceName = new WixAttribute <WixAString>
			("ServiceName", WixAttributeNecessity.Optional);
		#endregion Attributes
	}
}
