/*
 * Models a FileSearch element with eleven Optional attributes and no child lists. Like WixFile, it
 * derives from WixElementBase and keeps Id as a plain attribute. Its size, date and version
 * criteria come in Min/Max pairs, each bound in its own field. The value type is shared within
 * each pair: WixAInt for sizes, WixADateTime for dates and WixAString for versions.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixFileSearch : WixElementBase
    {
        /// <summary>
        /// Id is Optional and stored in this class rather than through an id base class.
        /// </summary>
        protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>("Id", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaLanguages = new WixAttribute<WixAString>("Languages", WixAttributeNecessity.Optional);
        protected WixAttribute<WixALongFileName> _wixaLongName = new WixAttribute<WixALongFileName>("LongName", WixAttributeNecessity.Optional);
        /// <summary>
        /// MaxDate and MinDate use WixADateTime, the only date-typed attributes in this class.
        /// </summary>
        protected WixAttribute<WixADateTime> _wixaMaxDate = new WixAttribute<WixADateTime>("MaxDate", WixAttributeNecessity.Optional);
        /// <summary>
        /// Each Min/Max bound is stored on its own, and nothing in this class compares a Min value
        /// with its Max. Setting MinSize to 500 and MaxSize to 100 is therefore accepted as given.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaMaxSize = new WixAttribute<WixAInt>("MaxSize", WixAttributeNecessity.Optional);
        /// <summary>
        /// Versions are WixAString values, so this class applies no version format or ordering.
        /// </summary>
        protected WixAttribute<WixAString> _wixaMaxVersion = new WixAttribute<WixAString>("MaxVersion", WixAttributeNecessity.Optional);
        protected WixAttribute<WixADateTime> _wixaMinDate = new WixAttribute<WixADateTime>("MinDate", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaMinSize = new WixAttribute<WixAInt>("MinSize", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaMinVersion = new WixAttribute<WixAString>("MinVersion", WixAttributeNecessity.Optional);
        /// <summary>
        /// Name and LongName both use WixALongFileName but are distinct attributes. ShortName uses
        /// WixAShortFileName.
        /// </summary>
        protected WixAttribute<WixALongFileName> _wixaName = new WixAttribute<WixALongFileName>("Name", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAShortFileName> _wixaShortName = new WixAttribute<WixAShortFileName>("ShortName", WixAttributeNecessity.Optional);

        /// <summary>
        /// The eleven initializers run before the base call, and "FileSearch" is the element name
        /// given to the base.
        /// </summary>
        public WixFileSearch(WixElementBase wixParent)
            : base(wixParent, "FileSearch")
        {
        }

        #region Attributes.

        #region Specific to FileSearch.

        public WixAString AId
        {
            get
            {
                return _wixaId.Value;
            }
            set
            {
                _wixaId.Value = value;
            }
        }

        /// <summary>
        /// ALanguages holds one WixAString value, not a collection.
        /// </summary>
        public WixAString ALanguages
        {
            get
            {
                return _wixaLanguages.Value;
            }
            set
            {
                _wixaLanguages.Value = value;
            }
        }

        public WixALongFileName ALongName
        {
            get
            {
                return _wixaLongName.Value;
            }
            set
            {
                _wixaLongName.Value = value;
            }
        }

        /// <summary>
        /// Setting AMaxDate does not touch AMinDate, and this class never checks the two dates
        /// against each other.
        /// </summary>
        public WixADateTime AMaxDate
        {
            get
            {
                return _wixaMaxDate.Value;
            }
            set
            {
                _wixaMaxDate.Value = value;
            }
        }

        /// <summary>
        /// AMaxSize and AMinSize forward to separate WixAInt attributes.
        /// </summary>
        public WixAInt AMaxSize
        {
            get
            {
                return _wixaMaxSize.Value;
            }
            set
            {
                _wixaMaxSize.Value = value;
            }
        }

        public WixAString AMaxVersion
        {
            get
            {
                return _wixaMaxVersion.Value;
            }
            set
            {
                _wixaMaxVersion.Value = value;
            }
        }

        public WixADateTime AMinDate
        {
            get
            {
                return _wixaMinDate.Value;
            }
            set
            {
                _wixaMinDate.Value = value;
            }
        }

        public WixAInt AMinSize
        {
            get
            {
                return _wixaMinSize.Value;
            }
            set
            {
                _wixaMinSize.Value = value;
            }
        }

        public WixAString AMinVersion
        {
            get
            {
                return _wixaMinVersion.Value;
            }
            set
            {
                _wixaMinVersion.Value = value;
            }
        }

        public WixALongFileName AName
        {
            get
            {
                return _wixaName.Value;
            }
            set
            {
                _wixaName.Value = value;
            }
        }

        public WixAShortFileName AShortName
        {
            get
            {
                return _wixaShortName.Value;
            }
            set
            {
                _wixaShortName.Value = value;
            }
        }

        #endregion

        #endregion

        #region Strings, numbers, keys.

        /// <summary>
        /// Returns an empty array on each read, which matches this class declaring no child lists.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }
        #endregion
    }
}
