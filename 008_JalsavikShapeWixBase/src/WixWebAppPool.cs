
/*
 * Models the WebAppPool element of the WiX IIS extension as one node of an object tree. Each XML
 * attribute lives in its own WixAttribute field, created with the attribute's XML name and whether
 * it is Required or Optional, and a public A-prefixed property reads and writes that field's
 * Value. The constructor passes the element name to the base class and then moves the element into
 * the IIS extension schema namespace. RecycleTime is the one child collection, and
 * _ElementOrderList names it as the only child element.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixWebAppPool : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Collection of RecycleTime child elements, typed as a plain WixElementsList with no Id
        /// type argument, unlike the with-ids lists WixWebSite uses for keyed children.
        /// </summary>
        protected WixElementsList<WixRecycleTime> _wixRecycleTime;

        #region Attributes

        /// <summary>
        /// The string passed to each WixAttribute is the attribute's XML name, kept apart from the
        /// C# field name, so the two can differ without the compiler noticing.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_WebAppPool_CpuAction>> _wixaCpuAction = new WixAttribute<WixAEnum<WixAET_WebAppPool_CpuAction>>("CpuAction", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_WebAppPool_Identity>> _wixaIdentity = new WixAttribute<WixAEnum<WixAET_WebAppPool_Identity>>("Identity", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaIdleTimeout = new WixAttribute<WixAInt>("IdleTimeout", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaMaxCpuUsage = new WixAttribute<WixAInt>("MaxCpuUsage", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaMaxWorkerProcesses = new WixAttribute<WixAInt>("MaxWorkerProcesses", WixAttributeNecessity.Optional);
        /// <summary>
        /// Of the attributes declared in this class, Name is the only one marked Required; every
        /// other one is Optional.
        /// </summary>
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
        protected WixAttribute<WixAInt> _wixaPrivateMemory = new WixAttribute<WixAInt>("PrivateMemory", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaQueueLimit = new WixAttribute<WixAInt>("QueueLimit", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaRecycleMinutes = new WixAttribute<WixAInt>("RecycleMinutes", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaRecycleRequests = new WixAttribute<WixAInt>("RecycleRequests", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaRefreshCpu = new WixAttribute<WixAInt>("RefreshCpu", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaUser = new WixAttribute<WixAString>("User", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaVirtualMemory = new WixAttribute<WixAInt>("VirtualMemory", WixAttributeNecessity.Optional);

        /// <summary>
        /// Every A-prefixed property is a straight pass-through to its field's Value, so it holds
        /// no state of its own, and a set replaces the value held by the WixAttribute object.
        /// </summary>
        public WixAEnum<WixAET_WebAppPool_CpuAction> ACpuAction 
        { 
            get { return _wixaCpuAction.Value; }
            set { _wixaCpuAction.Value = value; }
        }
        /// <summary>
        /// new hides the inherited AId with a member of the same WixAString type that forwards both
        /// get and set to base.AId, so the Id is still stored in the base class whichever
        /// declaration a caller reaches.
        /// </summary>
        public new WixAString AId
        { 
            get { return base.AId; } 
            set { base.AId = value; } 
        }
        public WixAEnum<WixAET_WebAppPool_Identity> AIdentity 
        { 
            get { return _wixaIdentity.Value; }
            set { _wixaIdentity.Value = value; }
        }

        public WixAInt AIdleTimeout 
        { 
            get { return _wixaIdleTimeout.Value; }
            set { _wixaIdleTimeout.Value = value; }
        }
        public WixAInt AMaxCpuUsage 
        {
            get { return _wixaMaxCpuUsage.Value; }
            set { _wixaMaxCpuUsage.Value = value; }
        }
        public WixAInt AMaxWorkerProcesses 
        { 
            get { return _wixaMaxWorkerProcesses.Value; }
            set { _wixaMaxWorkerProcesses.Value = value; }
        }
        public WixAString AName 
        { 
            get { return _wixaName.Value; }
            set { _wixaName.Value = value; }
        }
        public WixAInt APrivateMemory 
        { 
            get { return _wixaPrivateMemory.Value; }
            set { _wixaPrivateMemory.Value = value; }
        }
        public WixAInt AQueueLimit 
        { 
            get { return _wixaQueueLimit.Value; } 
            set { _wixaQueueLimit.Value = value; } 
        }
        public WixAInt ARecycleMinutes 
        {
            get { return _wixaRecycleMinutes.Value; }
            set { _wixaRecycleMinutes.Value = value; }
        }
        public WixAInt ARecycleRequests 
        { 
            get { return _wixaRecycleRequests.Value; } 
            set { _wixaRecycleRequests.Value = value; } 
        }
        public WixAInt ARefreshCpu 
        { 
            get { return _wixaRefreshCpu.Value; }
            set { _wixaRefreshCpu.Value = value; }
        }
        public WixAString AUser 
        {
            get { return _wixaUser.Value; }
            set { _wixaUser.Value = value; }
        }
        public WixAInt AVirtualMemory 
        { 
            get { return _wixaVirtualMemory.Value; }
            set { _wixaVirtualMemory.Value = value; }
        }

        #endregion

        #region Elements.

        /// <summary>
        /// Get-only, so callers add or remove children through the list object itself but cannot
        /// replace the list reference from outside.
        /// </summary>
        public WixElementsList<WixRecycleTime> RecycleTime { get { return _wixRecycleTime; } }

        #endregion

        /// <summary>
        /// The body runs after the base constructor, so assigning _xmlNamespace here overrides
        /// whatever value the base constructor left in it.
        /// </summary>
        public WixWebAppPool(WixElementBase wixParent) : base(wixParent, "WebAppPool") 
        {
            _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }
        /// <summary>
        /// Builds a new array on each read, so a caller that edits the returned array cannot change
        /// what a later read returns.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { "RecycleTime" }; } }        
    }
}
