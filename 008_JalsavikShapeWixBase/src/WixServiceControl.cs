namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixServiceControl
	//===========================================================================
	public class WixServiceControl : WixElementWithIdBase <WixAString>
	{
		#region Members

		/// <summary>
		/// ServiceArgument children are written as a list, in the order they were added.
		/// </summary>
		protected WixElementsList <WixServiceArgument> _wixServiceArgument;

		protected override string[] _ElementOrderList
		{
			get {return new string[]{
				"ServiceArgument"};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixServiceControl
		//---------------------------------------------------------------------------
		public WixServiceControl (WixElementBase wixParent) : base (wixParent, "ServiceControl")
		{
		}
		#endregion Constructor

		#region Attributes

		public WixElementsList <WixServiceArgument> ServiceArgument
		{
			get {return _wixServiceArgument;}
		}
		#endregion Attributes


		#region Attributes

		/// <summary>
		/// Id: AId
		/// 
		/// The identifier of the ServiceControl element.
		/// </summary>
		public new WixAString AId
		{
			get {return base.AId;}
			set {base.AId = value;}
		}

		/// <summary>
		/// Name: AStringCaseSensitive
		/// 
		/// The case-sensitive name of the services to control. Use a "."
		/// delimited list of service names to control multiple services.
		/// </summary>
		public WixAString AName
		{
			get {return _wixaName.Value;}
			set {_wixaName.Value = value;}
		}
		/// <summary>
		/// Name is required and is case sensitive.
		/// </summary>
		protected WixAttribute <WixAString> _wixaName = new WixAttribute <WixAString>
			("Name", WixAttributeNecessity.Required);

		/// <summary>
		/// Remove: ADStopRemove
		/// 
		/// Action to apply to service when package is uninstalled.
		/// None (default):Service is untouched during on uninstallation
		/// Stop: Service is disabled DeleteStop:Service is removed
		/// </summary>
		public WixAEnum <WixAET_ServiceControl_Remove> ARemove
		{
			get {return _wixaRemove.Value;}
			set {_wixaRemove.Value = value;}
		}
		/// <summary>
		/// Remove, Start and Stop are each optional, so a ServiceControl may set any one of them or
		/// none.
		/// </summary>
		protected WixAttribute <WixAEnum <WixAET_ServiceControl_Remove>> _wixaRemove = new WixAttribute <WixAEnum <WixAET_ServiceControl_Remove>>
			("Remove", WixAttributeNecessity.Optional);

		/// <summary>
		/// Start: ADInstallUninstall
		/// 
		/// Action to perform when service is stopped.
		/// install: Service is started when encountered during an install
		/// uninstall: Service is started when encountered during
		/// uninstallboth:Service is started when encountered during an
		/// install or uninstall
		/// </summary>
		public WixAEnum <WixAET_ServiceControl_Start> AStart
		{
			get {return _wixaStart.Value;}
			set {_wixaStart.Value = value;}
		}
		protected WixAttribute <WixAEnum <WixAET_ServiceControl_Start>> _wixaStart = new WixAttribute <WixAEnum <WixAET_ServiceControl_Start>>
			("Start", WixAttributeNecessity.Optional);

		/// <summary>
		/// Stop: ADInstallUninstall
		/// 
		/// Action to perform when service is stopped.
		/// install: Service is stopped when encountered during an install
		/// uninstall: Service is stopped when encountered during uninstallboth:
		/// Service is stopped when encountered during an install or uninstall
		/// </summary>
		public WixAEnum <WixAET_ServiceControl_Stop> AStop
		{
			get {return _wixaStop.Value;}
			set {_wixaStop.Value = value;}
		}
		protected WixAttribute <WixAEnum <WixAET_ServiceControl_Stop>> _wixaStop = new WixAttribute <WixAEnum <WixAET_ServiceControl_Stop>>
			("Stop", WixAttributeNecessity.Optional);

		/// <summary>
		/// Wait: AYesNo
		/// 
		/// Whether to wait for the service to complete its state transition
		/// before returning.
		/// </summary>
		public WixAYesNo AWait
		{
			get {return _wixaWait.Value;}
			set {_wixaWait.Value = value;}
		}
		/// <summary>
		/// Optional yes/no; it says whether to wait for the service to finish its state change.
		/// </summary>
		protected WixAttribute <WixAYesNo> _wixaWait = new WixAttribute <WixAYesNo>
			("Wait", WixAttributeNecessity.Optional);
		#endregion Attributes
	}
}
