using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixHelpFile
	/// <summary>
	/// Associates an existing help document with an original help
	/// collection or sub-collection.
	///
	/// @since WiX v3.0
	/// </summary>
	public class WixHelpFile : WixElementWithIdBase<WixAString>
	{
		#region Attributes
        /// <summary>
        /// Attribute declarations carry the XML name and whether it is required; here Language and
        /// Name are required, the rest optional.
        /// </summary>
        protected WixAttribute<WixAString> _wixaAttributeIndex = new WixAttribute<WixAString>("AttributeIndex",WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaIndex = new WixAttribute<WixAString>("Index",WixAttributeNecessity.Optional);
        /// <summary>
        /// Language is typed as an integer attribute, so a non-numeric language value cannot be
        /// stored through ALanguage.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaLanguage = new WixAttribute<WixAInt>("Language",WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name",WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaSampleLocation = new WixAttribute<WixAString>("SampleLocation",WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaSearch = new WixAttribute<WixAString>("Search",WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaSuppressCustomActions = new WixAttribute<WixAYesNo>("SuppressCustomActions",WixAttributeNecessity.Optional);
        #endregion
        /// <summary>
        /// An empty order list: HelpFile declares no child elements of its own.
        /// </summary>
        protected override string[] _ElementOrderList
        { get
            {
            	return new string[0];
            }    }

		/// <summary>
		/// The element name passed to the base must match the XML element name exactly.
		/// </summary>
		public WixHelpFile(WixElementBase wixParent) : base(wixParent, "HelpFile")
        {
        	// Like the other help elements, HelpFile lives in the VSExtension namespace, not the
        	// core schema.
        	_xmlNamespace = "http://schemas.microsoft.com/wix/VSExtension";
        }

		#region Attributes
        /// <summary>
        /// Help attribute index.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString AAttributeIndex
        {	get { return _wixaAttributeIndex.Value; }
			set { _wixaAttributeIndex.Value = value; }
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
        /// File index being associated.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString AIndex
        {	get { return _wixaIndex.Value; }
			set { _wixaIndex.Value = value; }
		}

        /// <summary>
        /// Required help file language.
        ///
        /// Attribute type: xs:int
        /// </summary>
        public WixAInt ALanguage
        {	get { return _wixaLanguage.Value; }
			set { _wixaLanguage.Value = value; }
		}

        /// <summary>
        /// Required help file name.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString AName
        {	get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}

        /// <summary>
        /// Help sample location.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString ASampleLocation
        {	get { return _wixaSampleLocation.Value; }
			set { _wixaSampleLocation.Value = value; }
		}

        /// <summary>
        /// Search topic or list of topics separated by semicolons.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString ASearch
        {	get { return _wixaSearch.Value; }
			set { _wixaSearch.Value = value; }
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
