using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixIniFile
	public class WixIniFile : WixElementWithIdBase<WixAString>
	{
		#region Attributes
        /// <summary>
        /// Action is a required enumeration; its value, setEvaluatedValue, changes how Key and
        /// Value are read.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_IniFile_Action>> _wixaAction = new WixAttribute<WixAEnum<WixAET_IniFile_Action>>("Action",WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaDirectory = new WixAttribute<WixAString>("Directory",WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaKey = new WixAttribute<WixAString>("Key",WixAttributeNecessity.Required);
        /// <summary>
        /// LongName and ShortName are typed separately, as long and short file names, while Name
        /// uses the long file name type.
        /// </summary>
        protected WixAttribute<WixALongFileName> _wixaLongName = new WixAttribute<WixALongFileName>("LongName",WixAttributeNecessity.Optional);
        protected WixAttribute<WixALongFileName> _wixaName = new WixAttribute<WixALongFileName>("Name",WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaSection = new WixAttribute<WixAString>("Section",WixAttributeNecessity.Required);
        protected WixAttribute<WixAShortFileName> _wixaShortName = new WixAttribute<WixAShortFileName>("ShortName",WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value",WixAttributeNecessity.Optional);
        #endregion
        protected override string[] _ElementOrderList
        { get
            {
            	return new string[0];
            }    }

		/// <summary>
		/// No namespace is set, so IniFile uses the base class's default namespace.
		/// </summary>
		public WixIniFile(WixElementBase wixParent) : base(wixParent, "IniFile")
        {
        }

		#region Attributes
        /// <summary>
        /// The type action to perform during installation.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAEnum<WixAET_IniFile_Action> AAction
        {	get { return _wixaAction.Value; }
			set { _wixaAction.Value = value; }
		}

        /// <summary>
        /// This is the name of a directory in the Directory table.
        /// The directory identified by this argument is the directory
        /// where the INI file is located.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString ADirectory
        {	get { return _wixaDirectory.Value; }
			set { _wixaDirectory.Value = value; }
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
        /// This is the name of the key in the INI file that will be
        /// written to or deleted. If Action is setEvaluatedValue,
        /// rather than here setting a value for key, this is the name
        /// of the key that will be set equal to the result of
        /// an expression given in Value.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString AKey
        {	get { return _wixaKey.Value; }
			set { _wixaKey.Value = value; }
		}

        /// <summary>
        /// The long file name for the INI file. Set to “.” if no updating is desired.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixALongFileName ALongName
        {	get { return _wixaLongName.Value; }
			set { _wixaLongName.Value = value; }
		}

        /// <summary>
        /// The name of INI file to create new entries in.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixALongFileName AName
        {	get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}

        /// <summary>
        /// The name of the section in the INI file where the value
        /// for key will be set or unset.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString ASection
        {	get { return _wixaSection.Value; }
			set { _wixaSection.Value = value; }
		}

        /// <summary>
        /// The short file name for the INI file. Set to “.” if no updating is desired.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAShortFileName AShortName
        {	get { return _wixaShortName.Value; }
			set { _wixaShortName.Value = value; }
		}

        /// <summary>
        /// The value to set for the key. If Action is setEvaluatedValue,
        /// this is the expression whose evaluation should be set as the
        /// value of the key.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString AValue
        {	get { return _wixaValue.Value; }
			set { _wixaValue.Value = value; }
		}
        #endregion
	}
	#endregion

}
