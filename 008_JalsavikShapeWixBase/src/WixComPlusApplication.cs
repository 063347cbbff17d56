using System;

namespace Jalsavik.Shape.WixBase
{
    #region ComPlusApplication  element
    /// <summary>
    /// This will install a new Microsoft COM+ application
    /// </summary>
    public class WixComPlusApplication : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Roles are written before assemblies, as the schema requires.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get { return new string[] { "ComPlusApplicationRole", "ComPlusAssembly" }; }
        }

        #region Attributes
        /// <summary>
        /// All attributes of this element are optional; only the id comes from the base class.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_ComPlusApplication_AccessChecksLevel>> _wixaAccessChecksLevel = new WixAttribute<WixAEnum<WixAET_ComPlusApplication_AccessChecksLevel>> ("AccessChecksLevel", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_ComPlusApplication_Activation>> _wixaActivation = new WixAttribute<WixAEnum<WixAET_ComPlusApplication_Activation>> ("Activation", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaApplicationAccessChecksEnabled = new WixAttribute<WixAYesNo> ("ApplicationAccessChecksEnabled", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaApplicationDirectory = new WixAttribute<WixAString> ("ApplicationDirectory", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaApplicationId = new WixAttribute<WixAString> ("ApplicationId", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_ComPlusApplication_Authentication>> _wixaAuthentication = new WixAttribute<WixAEnum<WixAET_ComPlusApplication_Authentication>> ("Authentication", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_ComPlusApplication_AuthenticationCapability>> _wixaAuthenticationCapability = new WixAttribute<WixAEnum<WixAET_ComPlusApplication_AuthenticationCapability>> ("AuthenticationCapability", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaChangeable = new WixAttribute<WixAYesNo> ("Changeable", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaCommandLine = new WixAttribute<WixAString> ("CommandLine", WixAttributeNecessity.Optional);
        /// <summary>
        /// The setter stores any integer; the rule that it be a multiple of the CPU count is not
        /// enforced here.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaConcurrentApps = new WixAttribute<WixAInt> ("ConcurrentApps", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaCreatedBy = new WixAttribute<WixAString> ("CreatedBy", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaCRMEnabled = new WixAttribute<WixAYesNo> ("CRMEnabled", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaCRMLogFile = new WixAttribute<WixAString> ("CRMLogFile", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaDeleteable = new WixAttribute<WixAYesNo> ("Deleteable", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString> ("Description", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaDumpEnabled = new WixAttribute<WixAYesNo> ("DumpEnabled", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaDumpOnException = new WixAttribute<WixAYesNo> ("DumpOnException", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaDumpOnFailfast = new WixAttribute<WixAYesNo> ("DumpOnFailfast", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDumpPath = new WixAttribute<WixAString> ("DumpPath", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaEventsEnabled = new WixAttribute<WixAYesNo> ("EventsEnabled", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaIdentity = new WixAttribute<WixAString> ("Identity", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_ComPlusApplication_ImpersonationLevel>> _wixaImpersonationLevel = new WixAttribute<WixAEnum<WixAET_ComPlusApplication_ImpersonationLevel>> ("ImpersonationLevel", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaIsEnabled = new WixAttribute<WixAYesNo> ("IsEnabled", WixAttributeNecessity.Optional);
        /// <summary>
        /// Integers here take any value; ranges for counts, limits and timeouts are left to the
        /// consumer of the document.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaMaxDumpCount = new WixAttribute<WixAInt> ("MaxDumpCount", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString> ("Name", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaPartition = new WixAttribute<WixAString> ("Partition", WixAttributeNecessity.Optional);
        /// <summary>
        /// Kept as a plain attribute string and written out like any other value when set.
        /// </summary>
        protected WixAttribute<WixAString> _wixaPassword = new WixAttribute<WixAString> ("Password", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_ComPlusApplication_QCAuthenticateMsgs>> _wixaQCAuthenticateMsgs = new WixAttribute<WixAEnum<WixAET_ComPlusApplication_QCAuthenticateMsgs>> ("QCAuthenticateMsgs", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaQCListenerMaxThreads = new WixAttribute<WixAInt> ("QCListenerMaxThreads", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaQueueListenerEnabled = new WixAttribute<WixAYesNo> ("QueueListenerEnabled", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaQueuingEnabled = new WixAttribute<WixAYesNo> ("QueuingEnabled", WixAttributeNecessity.Optional);
        /// <summary>
        /// Recycle limits are independent; each one set adds its own recycle condition.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaRecycleActivationLimit = new WixAttribute<WixAInt> ("RecycleActivationLimit", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaRecycleCallLimit = new WixAttribute<WixAInt> ("RecycleCallLimit", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaRecycleExpirationTimeout = new WixAttribute<WixAInt> ("RecycleExpirationTimeout", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaRecycleLifetimeLimit = new WixAttribute<WixAInt> ("RecycleLifetimeLimit", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaRecycleMemoryLimit = new WixAttribute<WixAInt> ("RecycleMemoryLimit", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaReplicable = new WixAttribute<WixAYesNo> ("Replicable", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaRunForever = new WixAttribute<WixAYesNo> ("RunForever", WixAttributeNecessity.Optional);
        /// <summary>
        /// Counted in minutes; left unset, no value is written.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaShutdownAfter = new WixAttribute<WixAInt> ("ShutdownAfter", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaSoapActivated = new WixAttribute<WixAYesNo> ("SoapActivated", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaSoapBaseUrl = new WixAttribute<WixAString> ("SoapBaseUrl", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaSoapMailTo = new WixAttribute<WixAString> ("SoapMailTo", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaSoapVRoot = new WixAttribute<WixAString> ("SoapVRoot", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaSRPEnabled = new WixAttribute<WixAYesNo> ("SRPEnabled", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_ComPlusApplication_SRPTrustLevel>> _wixaSRPTrustLevel = new WixAttribute<WixAEnum<WixAET_ComPlusApplication_SRPTrustLevel>> ("SRPTrustLevel", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaThreeGigSupportEnabled = new WixAttribute<WixAYesNo> ("ThreeGigSupportEnabled", WixAttributeNecessity.Optional);
        #endregion


        #region Elements
        /// <summary>
        /// Both lists start null; New and Load create them, as for every element list.
        /// </summary>
        protected WixElementWithIdsList<WixComPlusApplicationRole, WixAString> _wixComPlusApplicationRole = null;
        protected WixElementWithIdsList<WixComPlusAssembly, WixAString> _wixComPlusAssembly = null;
        #endregion


        #region Constructors
        /// <summary>
        /// The base constructor runs first with its own namespace; it is then replaced with the
        /// COM+ extension one.
        /// </summary>
        public WixComPlusApplication(WixElementBase wixParent)
            : base(wixParent, "ComPlusApplication")
        {
            // Without this the element would be written in the default namespace and would not
            // match the extension schema.
            _xmlNamespace = "http://schemas.microsoft.com/wix/ComPlusExtension";
        }
        #endregion


        #region Attribute Accessors
        /// <summary>
        /// Verifies that the component contains all the described COM+ objects - check the documentation for <c>AccessChecksLevel</c> to know more
        /// </summary>
        public WixAEnum<WixAET_ComPlusApplication_AccessChecksLevel> AAccessChecksLevel
        {
            get { return _wixaAccessChecksLevel.Value; }
            set { _wixaAccessChecksLevel.Value = value; }
        }

        /// <summary>
        /// If the application is to run in another process (as opposed to in-process) - check the documentation for <c>Activation</c> to know more
        /// </summary>
        public WixAEnum<WixAET_ComPlusApplication_Activation> AActivation
        {
            get { return _wixaActivation.Value; }
            set { _wixaActivation.Value = value; }
        }

        /// <summary>
        /// Enforce application-level checks, if the application is a server app or not - check the documentation for <c>ApplicationAccessChecksEnabled</c> to know more
        /// </summary>
        public WixAYesNo AApplicationAccessChecksEnabled
        {
            get { return _wixaApplicationAccessChecksEnabled.Value; }
            set { _wixaApplicationAccessChecksEnabled.Value = value; }
        }

        /// <summary>
        /// If set, the application directory
        /// </summary>
        public WixAString AApplicationDirectory
        {
            get { return _wixaApplicationDirectory.Value; }
            set { _wixaApplicationDirectory.Value = value; }
        }

        /// <summary>
        /// The id of the application
        /// </summary>
        public WixAString AApplicationId
        {
            get { return _wixaApplicationId.Value; }
            set { _wixaApplicationId.Value = value; }
        }

        /// <summary>
        /// Authentication level - check the documentation for <c>Authentication</c> to know more
        /// </summary>
        public WixAEnum<WixAET_ComPlusApplication_Authentication> AAuthentication
        {
            get { return _wixaAuthentication.Value; }
            set { _wixaAuthentication.Value = value; }
        }

        /// <summary>
        /// Authorization check - check the documentation for <c>AuthenticationCapability</c> to know more
        /// </summary>
        public WixAEnum<WixAET_ComPlusApplication_AuthenticationCapability> AAuthenticationCapability
        {
            get { return _wixaAuthenticationCapability.Value; }
            set { _wixaAuthenticationCapability.Value = value; }
        }

        /// <summary>
        /// Roles can be modified after deployment
        /// </summary>
        public WixAYesNo AChangeable
        {
            get { return _wixaChangeable.Value; }
            set { _wixaChangeable.Value = value; }
        }

        /// <summary>
        /// If set, the command-line to execute
        /// </summary>
        public WixAString ACommandLine
        {
            get { return _wixaCommandLine.Value; }
            set { _wixaCommandLine.Value = value; }
        }

        /// <summary>
        /// Has to be a multiple of the number of CPUs
        /// </summary>
        public WixAInt AConcurrentApps
        {
            get { return _wixaConcurrentApps.Value; }
            set { _wixaConcurrentApps.Value = value; }
        }

        /// <summary>
        /// The author of the component
        /// </summary>
        public WixAString ACreatedBy
        {
            get { return _wixaCreatedBy.Value; }
            set { _wixaCreatedBy.Value = value; }
        }

        /// <summary>
        /// Enables COM+ Human Readable Logs - check the documentation for <c>CRMEnabled</c> to know more
        /// </summary>
        public WixAYesNo ACRMEnabled
        {
            get { return _wixaCRMEnabled.Value; }
            set { _wixaCRMEnabled.Value = value; }
        }

        /// <summary>
        /// Log file to which COM+ server application records activations, transactions and other events
        /// </summary>
        public WixAString ACRMLogFile
        {
            get { return _wixaCRMLogFile.Value; }
            set { _wixaCRMLogFile.Value = value; }
        }

        /// <summary>
        /// If the application can be deleted - check the documentation for <c>Deleteable</c> to know more
        /// </summary>
        public WixAYesNo ADeleteable
        {
            get { return _wixaDeleteable.Value; }
            set { _wixaDeleteable.Value = value; }
        }

        /// <summary>
        /// Description of the application
        /// </summary>
        public WixAString ADescription
        {
            get { return _wixaDescription.Value; }
            set { _wixaDescription.Value = value; }
        }

        /// <summary>
        /// If dumping for this component is to be enabled. This will not over-ride DumpOn* options - check the documentation for <c>DumpEnabled</c> to know more
        /// </summary>
        public WixAYesNo ADumpEnabled
        {
            get { return _wixaDumpEnabled.Value; }
            set { _wixaDumpEnabled.Value = value; }
        }

        /// <summary>
        /// If the dump process is to be invoked at exception - check the documentation for <c>DumpOnException</c> to know more
        /// </summary>
        public WixAYesNo ADumpOnException
        {
            get { return _wixaDumpOnException.Value; }
            set { _wixaDumpOnException.Value = value; }
        }

        /// <summary>
        /// If the dump process is to be invoked at failfast - check the documentation for <c>DumpOnFailfast</c> to know more
        /// </summary>
        public WixAYesNo ADumpOnFailfast
        {
            get { return _wixaDumpOnFailfast.Value; }
            set { _wixaDumpOnFailfast.Value = value; }
        }

        /// <summary>
        /// If set, the path where dumps are generated
        /// </summary>
        public WixAString ADumpPath
        {
            get { return _wixaDumpPath.Value; }
            set { _wixaDumpPath.Value = value; }
        }

        /// <summary>
        /// If events are enabled - check the documentation for <c>EventsEnabled</c> to know more
        /// </summary>
        public WixAYesNo AEventsEnabled
        {
            get { return _wixaEventsEnabled.Value; }
            set { _wixaEventsEnabled.Value = value; }
        }

        /// <summary>
        /// The id of this element
        /// </summary>
        public new WixAString AId
        {
            // Hides the base id only to document it; storage stays in the base.
            get { return base.AId; }
            set { base.AId = value; }
        }

        /// <summary>
        /// If set, the user that the application will run as
        /// </summary>
        public WixAString AIdentity
        {
            get { return _wixaIdentity.Value; }
            set { _wixaIdentity.Value = value; }
        }

        /// <summary>
        /// The level of authority the client gives to the server - check the documentation for <c>ImpersonationLevel</c> to know more
        /// </summary>
        public WixAEnum<WixAET_ComPlusApplication_ImpersonationLevel> AImpersonationLevel
        {
            get { return _wixaImpersonationLevel.Value; }
            set { _wixaImpersonationLevel.Value = value; }
        }

        /// <summary>
        /// If this user is to be enabled in current partition - check the documentation for <c>IsEnabled</c> to know more
        /// </summary>
        public WixAYesNo AIsEnabled
        {
            get { return _wixaIsEnabled.Value; }
            set { _wixaIsEnabled.Value = value; }
        }

        /// <summary>
        /// The number of dumps to retain - check the documentation for <c>MaxDumpCount</c> to know more
        /// </summary>
        public WixAInt AMaxDumpCount
        {
            get { return _wixaMaxDumpCount.Value; }
            set { _wixaMaxDumpCount.Value = value; }
        }

        /// <summary>
        /// Name of the application
        /// </summary>
        public WixAString AName
        {
            get { return _wixaName.Value; }
            set { _wixaName.Value = value; }
        }

        /// <summary>
        /// If set, The ID of the partition to which the application will be associated; By default, it is associated to the base partition
        /// </summary>
        public WixAString APartition
        {
            get { return _wixaPartition.Value; }
            set { _wixaPartition.Value = value; }
        }

        /// <summary>
        /// Value of the password - the password for the user defined by <c>Identity</c>
        /// </summary>
        public WixAString APassword
        {
            // Only meaningful together with Identity, which names the user this password belongs
            // to.
            get { return _wixaPassword.Value; }
            set { _wixaPassword.Value = value; }
        }

        /// <summary>
        /// Authenticate data integrity and encryption - check the documentation for <c>QCAuthenticateMsgs</c> to know more
        /// </summary>
        public WixAEnum<WixAET_ComPlusApplication_QCAuthenticateMsgs> AQCAuthenticateMsgs
        {
            get { return _wixaQCAuthenticateMsgs.Value; }
            set { _wixaQCAuthenticateMsgs.Value = value; }
        }

        /// <summary>
        /// Worker threads for QC - check the documentation for <c>QCListenerMaxThreads</c> to know more
        /// </summary>
        public WixAInt AQCListenerMaxThreads
        {
            get { return _wixaQCListenerMaxThreads.Value; }
            set { _wixaQCListenerMaxThreads.Value = value; }
        }

        /// <summary>
        /// Monitor the active queue to listen the application - check the documentation for <c>QueueListenerEnabled</c> to know more
        /// </summary>
        public WixAYesNo AQueueListenerEnabled
        {
            get { return _wixaQueueListenerEnabled.Value; }
            set { _wixaQueueListenerEnabled.Value = value; }
        }

        /// <summary>
        /// Recorder calls for this application - check the documentation for <c>QueuingEnabled</c> to know more
        /// </summary>
        public WixAYesNo AQueuingEnabled
        {
            get { return _wixaQueuingEnabled.Value; }
            set { _wixaQueuingEnabled.Value = value; }
        }

        /// <summary>
        /// The maximum number of activations before the process recycles - check the documentation for <c>RecycleActivationLimit</c> to know more
        /// </summary>
        public WixAInt ARecycleActivationLimit
        {
            get { return _wixaRecycleActivationLimit.Value; }
            set { _wixaRecycleActivationLimit.Value = value; }
        }

        /// <summary>
        /// The maximum number of calls before the process recycles - check the documentation for <c>RecycleCallLimit</c> to know more
        /// </summary>
        public WixAInt ARecycleCallLimit
        {
            get { return _wixaRecycleCallLimit.Value; }
            set { _wixaRecycleCallLimit.Value = value; }
        }

        /// <summary>
        /// Recycle an expired process - check the documentation for <c>RecycleExpirationTimeout</c> to know more
        /// </summary>
        public WixAInt ARecycleExpirationTimeout
        {
            get { return _wixaRecycleExpirationTimeout.Value; }
            set { _wixaRecycleExpirationTimeout.Value = value; }
        }

        /// <summary>
        /// The maximum lifetime in minutes of the process before it recycles - check the documentation for <c>RecycleLifetimeLimit</c> to know more
        /// </summary>
        public WixAInt ARecycleLifetimeLimit
        {
            get { return _wixaRecycleLifetimeLimit.Value; }
            set { _wixaRecycleLifetimeLimit.Value = value; }
        }

        /// <summary>
        /// Maximum memory to allow in megabytes before the process recycles - check the documentation for <c>RecycleMemoryLimit</c> to know more
        /// </summary>
        public WixAInt ARecycleMemoryLimit
        {
            get { return _wixaRecycleMemoryLimit.Value; }
            set { _wixaRecycleMemoryLimit.Value = value; }
        }

        /// <summary>
        /// If this component is replicable to multiple partitions - check the documentation for <c>Replicable</c> to know more
        /// </summary>
        public WixAYesNo AReplicable
        {
            get { return _wixaReplicable.Value; }
            set { _wixaReplicable.Value = value; }
        }

        /// <summary>
        /// No idle shutdowns - check the documentation <c>RunForever</c> to know more
        /// </summary>
        public WixAYesNo ARunForever
        {
            get { return _wixaRunForever.Value; }
            set { _wixaRunForever.Value = value; }
        }

        /// <summary>
        /// The number of minutes to wait before shutting down - check <c>ShutdownAfter</c>
        /// </summary>
        public WixAInt AShutdownAfter
        {
            get { return _wixaShutdownAfter.Value; }
            set { _wixaShutdownAfter.Value = value; }
        }

        /// <summary>
        /// SOAP activation of library applications - check the documentation for <c>SoapActivated</c> to know more
        /// </summary>
        public WixAYesNo ASoapActivated
        {
            get { return _wixaSoapActivated.Value; }
            set { _wixaSoapActivated.Value = value; }
        }

        /// <summary>
        /// If set, the base url for the Web Site, required for creating URLs for fetching WSDL of SOAP objects
        /// </summary>
        public WixAString ASoapBaseUrl
        {
            get { return _wixaSoapBaseUrl.Value; }
            set { _wixaSoapBaseUrl.Value = value; }
        }

        /// <summary>
        /// If set, the critical error mail address
        /// </summary>
        public WixAString ASoapMailTo
        {
            get { return _wixaSoapMailTo.Value; }
            set { _wixaSoapMailTo.Value = value; }
        }

        /// <summary>
        /// Name of SOAP vroot to create
        /// </summary>
        public WixAString ASoapVRoot
        {
            get { return _wixaSoapVRoot.Value; }
            set { _wixaSoapVRoot.Value = value; }
        }

        /// <summary>
        /// SAFER hashes for assemblies in this application - check the documentation for <c>SRPEnabled</c> to know more
        /// </summary>
        public WixAYesNo ASRPEnabled
        {
            get { return _wixaSRPEnabled.Value; }
            set { _wixaSRPEnabled.Value = value; }
        }

        /// <summary>
        /// The minimum level of access - check the documentation for <c>SRPTrustLevel</c> to know more
        /// </summary>
        public WixAEnum<WixAET_ComPlusApplication_SRPTrustLevel> ASRPTrustLevel
        {
            get { return _wixaSRPTrustLevel.Value; }
            set { _wixaSRPTrustLevel.Value = value; }
        }

        /// <summary>
        /// Support for 3 Gigabytes of RAM - check the <c>ThreeGigSupportEnabled</c> to know more
        /// </summary>
        public WixAYesNo AThreeGigSupportEnabled
        {
            get { return _wixaThreeGigSupportEnabled.Value; }
            set { _wixaThreeGigSupportEnabled.Value = value; }
        }

        #endregion


        #region Element Accessors

        /// <summary>
        /// An instance of class <c>ComPlusApplicationRole</c>
        /// </summary>
        public WixElementWithIdsList<WixComPlusApplicationRole, WixAString> ComPlusApplicationRole
        {
            get { return _wixComPlusApplicationRole; }
        }

        /// <summary>
        /// An instance of class <c>ComPlusAssembly</c>
        /// </summary>
        public WixElementWithIdsList<WixComPlusAssembly, WixAString> ComPlusAssembly
        {
            get { return _wixComPlusAssembly; }
        }

        #endregion
    }
    #endregion
}
