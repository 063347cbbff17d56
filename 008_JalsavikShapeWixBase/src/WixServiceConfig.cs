namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixServiceConfig
	//===========================================================================
	public class WixServiceConfig : WixElementBase
	{
		#region Members

		/// <summary>
		/// RequiredPrivilege children are written as a list.
		/// </summary>
		protected WixElementsList <WixRequiredPrivilege> _wixRequiredPrivilege;

		protected override string[] _ElementOrderList
		{
			get {return new string[]{
				"RequiredPrivilege"};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixServiceConfig
		//---------------------------------------------------------------------------
		public WixServiceConfig (WixElementBase wixParent) : base (wixParent, "ServiceConfig")
		{
		}
		#endregion Constructor


		#region Attributes

		public WixElementsList <WixRequiredPrivilege> RequiredPrivilege
		{
			get {return _wixRequiredPrivilege;}
		}

		#endregion Attributes


		#region Attributes

		/// <summary>
		/// DelayedAutoStart: ACdataBool
		/// 
		/// When a service is installed with StartType = "auto", this setting
		/// determines whether the service starts normally (which is effectively
		/// the same thing as booting the machine) or is delayed until
		/// after other automatic services started and completed. Only
		/// applies if used on a service that starts automatically.
		/// </summary>
		public WixAString ADelayedAutoStart
		{
			get {return _wixaDelayedAutoStart.Value;}
			set {_wixaDelayedAutoStart.Value = value;}
		}
		/// <summary>
		/// Typed as a string, although the summary gives a boolean type, so the value is written
		/// exactly as given.
		/// </summary>
		protected WixAttribute <WixAString> _wixaDelayedAutoStart = new WixAttribute <WixAString>
			("DelayedAutoStart", WixAttributeNecessity.Optional);

		/// <summary>
		/// FailureActionsWhen: AFailureActionsWhen
		/// 
		/// Determines whether the failure actions are taken when a service
		/// failure is unrelated to the service's exit code, such as a time
		/// out, existing with a non-zero status, or faulting.
		/// </summary>
		public WixAString AFailureActionsWhen
		{
			get {return _wixaFailureActionsWhen.Value;}
			set {_wixaFailureActionsWhen.Value = value;}
		}
		protected WixAttribute <WixAString> _wixaFailureActionsWhen = new WixAttribute <WixAString>
			("FailureActionsWhen", WixAttributeNecessity.Optional);

		/// <summary>
		/// Id is optional and has no summary. It is declared here because the base class is
		/// WixElementBase.
		/// </summary>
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
		/// PreShutdownDelay: ACdataDword
		/// 
		/// The estimated time for the pre-shutdown phase to complete,
		/// specified in milliseconds.
		/// </summary>
		public WixAString APreShutdownDelay
		{
			get {return _wixaPreShutdownDelay.Value;}
			set {_wixaPreShutdownDelay.Value = value;}
		}
		/// <summary>
		/// A string, although the value is a millisecond count. For example, "3000" means three
		/// seconds.
		/// </summary>
		protected WixAttribute <WixAString> _wixaPreShutdownDelay = new WixAttribute <WixAString>
			("PreShutdownDelay", WixAttributeNecessity.Optional);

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
		protected WixAttribute <WixAString> _wixaServiceName = new WixAttribute <WixAString>
			("ServiceName", WixAttributeNecessity.Optional);

		/// <summary>
		/// ServiceSid: AString
		/// 
		/// Security service identifier (SID) type that should be applied
		/// when the service is configured. Valid identifiers are "none"
		/// and "restricted" and are case sensitive
		/// </summary>
		public WixAString AServiceSid
		{
			get {return _wixaServiceSid.Value;}
			set {_wixaServiceSid.Value = value;}
		}
		/// <summary>
		/// The summary gives "none" and "restricted" as the valid values, and they are case
		/// sensitive. This string is not checked.
		/// </summary>
		protected WixAttribute <WixAString> _wixaServiceSid = new WixAttribute <WixAString>
			("ServiceSid", WixAttributeNecessity.Optional);
		#endregion Attributes
	}
}
