using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixHelpFilter
	/// <summary>
	/// A help filter that belongs to a help file collection element.
	///
	/// @since WiX v3.0
	/// </summary>
	public class WixHelpFilter : WixElementWithIdBase<WixAString>
	{
		#region Attributes
        /// <summary>
        /// Only Name is required here; FilterDefinition and SuppressCustomActions may be left
        /// unset.
        /// </summary>
        protected WixAttribute<WixAString> _wixaFilterDefinition = new WixAttribute<WixAString>("FilterDefinition",WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name",WixAttributeNecessity.Required);
        protected WixAttribute<WixAYesNo> _wixaSuppressCustomActions = new WixAttribute<WixAYesNo>("SuppressCustomActions",WixAttributeNecessity.Optional);
        #endregion
        protected override string[] _ElementOrderList
        { get
            {
            	return new string[0];
            }    }

		public WixHelpFilter(WixElementBase wixParent) : base(wixParent, "HelpFilter")
        {
        	// HelpFilter belongs to the VSExtension namespace, the same as the other help
        	// elements.
        	_xmlNamespace = "http://schemas.microsoft.com/wix/VSExtension";
        }

		#region Attributes
        /// <summary>
        /// Optional help filter definition.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString AFilterDefinition
        {	get { return _wixaFilterDefinition.Value; }
			set { _wixaFilterDefinition.Value = value; }
		}

        /// <summary>
        /// Required identifier.
        /// Identifier for this element.
        ///
        /// Attribute type: xs:string, 72 character maximum
        /// </summary>
        public new WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }

        /// <summary>
        /// Required help filter name.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString AName
        {	get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}

        /// <summary>
        /// Suppress custom actions in the collection.
        /// The "Yes" value is preferred. "True" and
        /// "1" are also valid values for "Yes".
        /// And "False" and "0" for "No".
        ///
        /// Attribute type: xs:YesNo ["yes"|"1"|"true"|"no"|"0"|"false"]
        /// </summary>
        public WixAYesNo ASuppressCustomActions
        {	get { return _wixaSuppressCustomActions.Value; }
			set { _wixaSuppressCustomActions.Value = value; }
		}
        #endregion
	}
	#endregion

}
