/*
 * Models a WebApplication element in an extension namespace. It holds a list of
 * WebApplicationExtension children and eleven attribute holders, and it forwards the inherited Id.
 * The constructor passes the parent and element name to the base, then overwrites _xmlNamespace.
 * Each attribute property reads or writes one field's Value. The WixWebApplicationExtension
 * instances in the child list are the elements modelled in the next file.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    #region Class WixWebApplication
    /// <summary>
    /// WebApplication
    /// Defines a web application to be configured for a web. Isolation levels "low" and "medium" are hosted in DLLHost.exe, the COM+ surrogate process. "high"-level web applications are hosted in a process named w3wp.exe.
    /// Parent Element: Web
    /// </summary>
    public class WixWebApplication : WixElementWithIdBase<WixAString>
    {
        #region Element content

        /// <summary>
        /// This is a plain list, not an id-keyed one, because its element type derives from
        /// WixElementBase without an id.
        /// </summary>
        protected WixElementsList<WixWebApplicationExtension>             _wixWebApplicationExtension;
        protected override string[] _ElementOrderList
        {
            get
            {
                // The one entry matches the single child list. A new array is built on each read.
                return new string[] { "WebApplicationExtension" };
            }
        }
        #endregion Element content
        #region Element attributes
        /// <summary>
        /// The five switches AllowSessions, Buffer, ClientDebugging, ParentPaths and
        /// ServerDebugging use WixAYesNoDefault rather than the WixAYesNo used in the other element
        /// classes.
        /// </summary>
        protected WixAttribute<WixAYesNoDefault> _wixaAllowSessions = new WixAttribute<WixAYesNoDefault>("AllowSessions", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNoDefault> _wixaBuffer = new WixAttribute<WixAYesNoDefault>("Buffer", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNoDefault> _wixaClientDebugging = new WixAttribute<WixAYesNoDefault>("ClientDebugging", WixAttributeNecessity.Optional);
        /// <summary>
        /// DefaultScript and Isolation are enum wrappers over their own WixAET types, so only those
        /// enum values can be assigned.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_WebApplication_DefaultScript>> _wixaDefaultScript = new WixAttribute<WixAEnum<WixAET_WebApplication_DefaultScript>>("DefaultScript", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_WebApplication_Isolation>> _wixaIsolation = new WixAttribute<WixAEnum<WixAET_WebApplication_Isolation>>("Isolation", WixAttributeNecessity.Optional);
        /// <summary>
        /// Name is the only Required attribute among the eleven.
        /// </summary>
        protected WixAttribute<WixAString>   _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
        protected WixAttribute<WixAYesNoDefault> _wixaParentPaths = new WixAttribute<WixAYesNoDefault>("ParentPaths", WixAttributeNecessity.Optional);
        /// <summary>
        /// ScriptTimeout and SessionTimeout are typed WixAInt. This class does not check their
        /// range.
        /// </summary>
        protected WixAttribute<WixAInt>      _wixaScriptTimeout = new WixAttribute<WixAInt>("ScriptTimeout", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNoDefault> _wixaServerDebugging = new WixAttribute<WixAYesNoDefault>("ServerDebugging", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt>      _wixaSessionTimeout = new WixAttribute<WixAInt>("SessionTimeout", WixAttributeNecessity.Optional);
        /// <summary>
        /// WebAppPool is a plain string, so nothing here links it to an application pool element.
        /// </summary>
        protected WixAttribute<WixAString>   _wixaWebAppPool = new WixAttribute<WixAString>("WebAppPool", WixAttributeNecessity.Optional);

        #endregion Element attributes
      
        #region Element constructor

        public WixWebApplication(WixElementBase wixParent) : base(wixParent, "WebApplication")
        {
            // This runs after the base constructor, so it replaces whatever value the base left in
            // _xmlNamespace. The same namespace is set in WixWebApplicationExtension and
            // WixWebAddress.
            _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }
        #endregion Element constructor
      
        #region Property : WixWebApplicationExtension
        /// <summary>
        /// WebApplicationExtension: Specifies a verb that indicates an executable that handles requests for resources with a certain extension.
        ///                         For example, mapping the extention ".ASP" to the verbs of "GET" and "HEAD" to the "ASPIssue.dll" executable.
        /// See Also: Mime Elements
        /// </summary>
        public WixElementsList<WixWebApplicationExtension> WebApplicationExtension { get { return _wixWebApplicationExtension; } }
        #endregion Property : WixWebApplicationExtension

        #region Attribute : AllowSessions
        public WixAYesNoDefault AAllowSessions
        {
            get { return _wixaAllowSessions.Value;  }
            set { _wixaAllowSessions.Value = value; }
        }
        #endregion Attribute : AllowSessions

        #region Attribute : Buffer
        public WixAYesNoDefault ABuffer
        {
            get { return _wixaBuffer.Value;  }
            set { _wixaBuffer.Value = value; }
        }
        #endregion Attribute : Buffer

        #region Attribute : ClientDebugging
        public WixAYesNoDefault AClientDebugging
        {
            get { return _wixaClientDebugging.Value;  }
            set { _wixaClientDebugging.Value = value; }
        }
        #endregion Attribute : ClientDebugging

        #region Attribute : DefaultScript
        /// <summary>
        /// Passes the enum wrapper through unchanged, so the WixAEnum type handles any text
        /// conversion.
        /// </summary>
        public WixAEnum<WixAET_WebApplication_DefaultScript> ADefaultScript
        {
            get { return _wixaDefaultScript.Value;  }
            set { _wixaDefaultScript.Value = value; }
        }
        #endregion Attribute : DefaultScript

        #region Attribute : Id [Required]
        /// <summary>
        /// Shares storage with base.AId, so the two names always return the same value.
        /// </summary>
        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }
        #endregion Attribute : Id [Required]

        #region Attribute : Isolation
        public WixAEnum<WixAET_WebApplication_Isolation> AIsolation
        {
            get { return _wixaIsolation.Value;  }
            set { _wixaIsolation.Value = value; }
        }
        #endregion Attribute : Isolation

        #region Attribute : Name [Required]
        public WixAString AName
        {
            get { return _wixaName.Value;  }
            set { _wixaName.Value = value; }
        }
        #endregion Attribute : Name [Required]

        #region Attribute : ParentPaths
        public WixAYesNoDefault AParentPaths
        {
            get { return _wixaParentPaths.Value;  }
            set { _wixaParentPaths.Value = value; }
        }
        #endregion Attribute : ParentPaths

        #region Attribute : ScriptTimeout
        public WixAInt AScriptTimeout
        {
            get { return _wixaScriptTimeout.Value;  }
            set { _wixaScriptTimeout.Value = value; }
        }
        #endregion Attribute : ScriptTimeout

        #region Attribute : ServerDebugging
        public WixAYesNoDefault AServerDebugging
        {
            get { return _wixaServerDebugging.Value;  }
            set { _wixaServerDebugging.Value = value; }
        }
        #endregion Attribute : ServerDebugging

        #region Attribute : SessionTimeout
        public WixAInt ASessionTimeout
        {
            get { return _wixaSessionTimeout.Value;  }
            set { _wixaSessionTimeout.Value = value; }
        }
        #endregion Attribute : SessionTimeout

        #region Attribute : WebAppPool
        /// <summary>
        /// This is the last pass-through and reads or writes its field's Value directly.
        /// </summary>
        public WixAString AWebAppPool
        {
            get { return _wixaWebAppPool.Value;  }
            set { _wixaWebAppPool.Value = value; }
        }
        #endregion Attribute : WebAppPool
    }
    #endregion Class WixWebApplication
}
