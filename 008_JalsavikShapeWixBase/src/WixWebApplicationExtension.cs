/*
 * Models a WebApplicationExtension element in an extension namespace. It has five attributes and
 * names no child element kinds. The constructor passes the parent and element name to the base,
 * then overwrites _xmlNamespace. Each property forwards to one attribute field's Value. This class
 * derives from WixElementBase rather than the id-bearing base, so it has no Id.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    #region Class WixWebApplicationExtension
    /// <summary>
    /// WebApplicationExtension
    /// Specifies a verb that indicates an executable that handles requests for resources with a certain extension.
    ///         For example, mapping the extention ".ASP" to the verbs of "GET" and "HEAD" to the "ASPIssue.dll" executable.
    /// Parent Element: WebApplication
    /// See Also: Mime Elements
    /// </summary>
    public class WixWebApplicationExtension : WixElementBase
    {
        #region Element content

        protected override string[] _ElementOrderList
        {
            get
            {
                // Returns a new, empty array because this element names no child kinds.
                return new string[0];
            }
        }
        #endregion Element content
        #region Element attributes
        protected WixAttribute<WixAYesNo>   _wixaCheckPath = new WixAttribute<WixAYesNo>("CheckPath", WixAttributeNecessity.Optional);
        /// <summary>
        /// Executable is the only Required attribute. CheckPath, Extension, Script and Verbs are
        /// Optional.
        /// </summary>
        protected WixAttribute<WixAString>   _wixaExecutable = new WixAttribute<WixAString>("Executable", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString>   _wixaExtension = new WixAttribute<WixAString>("Extension", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>    _wixaScript = new WixAttribute<WixAYesNo>("Script", WixAttributeNecessity.Optional);
        /// <summary>
        /// Verbs is one string, so several verbs are stored as a single text value and are not
        /// split here.
        /// </summary>
        protected WixAttribute<WixAString>   _wixaVerbs = new WixAttribute<WixAString>("Verbs", WixAttributeNecessity.Optional);

        #endregion Element attributes
      
        #region Element constructor

        public WixWebApplicationExtension(WixElementBase wixParent) : base(wixParent, "WebApplicationExtension")
        {
            // This runs after the base constructor and overwrites the namespace value the base
            // left in the field.
            _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }
        #endregion Element constructor

        #region Attribute : CheckPath
        public WixAYesNo ACheckPath
        {
            get { return _wixaCheckPath.Value;  }
            set { _wixaCheckPath.Value = value; }
        }
        #endregion Attribute : CheckPath

        #region Attribute : Executable [Required]
        public WixAString AExecutable
        {
            get { return _wixaExecutable.Value;  }
            set { _wixaExecutable.Value = value; }
        }
        #endregion Attribute : Executable [Required]

        #region Attribute : Extension
        public WixAString AExtension
        {
            get { return _wixaExtension.Value;  }
            set { _wixaExtension.Value = value; }
        }
        #endregion Attribute : Extension

        #region Attribute : Script
        public WixAYesNo AScript
        {
            get { return _wixaScript.Value;  }
            set { _wixaScript.Value = value; }
        }
        #endregion Attribute : Script

        #region Attribute : Verbs
        public WixAString AVerbs
        {
            get { return _wixaVerbs.Value;  }
            set { _wixaVerbs.Value = value; }
        }
        #endregion Attribute : Verbs
    }
    #endregion Class WixWebApplicationExtension
}
