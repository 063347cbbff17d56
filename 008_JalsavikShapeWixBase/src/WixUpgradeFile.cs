/*
 * Models an UpgradeFile element as a thin typed wrapper. The constructor hands the parent and the
 * element name to the base class. Four WixAttribute fields each pair an XML attribute name with
 * whether it is required, and every public attribute property reads or writes one field's Value.
 * SymbolPath is the only child element kind named, and a list property exposes it. No member in
 * this class touches XML directly; that work belongs to the base and attribute types.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    #region Class WixUpgradeFile
    /// <summary>
    /// UpgradeFile
    /// Allows the modifications to a base PatchFile item.
    /// Parent Element: TargetImage
    /// </summary>
    public class WixUpgradeFile : WixElementBase
    {
        #region Element content

        protected WixElementsList<WixSymbolPath>             _wixSymbolPath;

        /// <summary>
        /// A new array is built on each read, so a caller that changes the returned array cannot
        /// affect later reads. The single name matches the one child list this class exposes.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { "SymbolPath" };
            }
        }
        #endregion Element content
        #region Element attributes
        /// <summary>
        /// Each attribute field is created at construction with its XML name and necessity, so
        /// every instance has its own four attribute holders.
        /// </summary>
        protected WixAttribute<WixAYesNo>   _wixaAllowIgnoreOnError = new WixAttribute<WixAYesNo>("AllowIgnoreOnError", WixAttributeNecessity.Optional);
        /// <summary>
        /// File and Ignore are the two Required attributes here; AllowIgnoreOnError and WholeFile
        /// are Optional.
        /// </summary>
        protected WixAttribute<WixAString>  _wixaFile = new WixAttribute<WixAString>("File", WixAttributeNecessity.Required);
        protected WixAttribute<WixAYesNo>   _wixaIgnore = new WixAttribute<WixAYesNo>("Ignore", WixAttributeNecessity.Required);
        protected WixAttribute<WixAYesNo>   _wixaWholeFile = new WixAttribute<WixAYesNo>("WholeFile", WixAttributeNecessity.Optional);
      
        #endregion Element attributes
      
        #region Element constructor

        /// <summary>
        /// Passes the literal element name to the base, so the XML name is fixed by this class and
        /// not by the caller.
        /// </summary>
        public WixUpgradeFile(WixElementBase wixParent) : base(wixParent, "UpgradeFile")
        {
        }
        #endregion Element constructor
      
        #region Property : WixSymbolPath
        /// <summary>
        /// SymbolPath: This element is deprecated.
        /// See Also: Patch Authoring
        /// </summary>
        public WixElementsList<WixSymbolPath> SymbolPath { get { return _wixSymbolPath; } }
        #endregion Property : WixSymbolPath
          
        #region Attribute : AllowIgnoreOnError
        /// <summary>
        /// Every attribute property below is a direct pass-through to its field's Value, with no
        /// conversion or check in this class.
        /// </summary>
        public WixAYesNo AAllowIgnoreOnError
        {
            get { return _wixaAllowIgnoreOnError.Value;  }
            set { _wixaAllowIgnoreOnError.Value = value; }
        }
        #endregion Attribute : AllowIgnoreOnError

        #region Attribute : File [Required]
        public WixAString AFile
        {
            get { return _wixaFile.Value;  }
            set { _wixaFile.Value = value; }
        }
        #endregion Attribute : File [Required]

        #region Attribute : Ignore [Required]
        public WixAYesNo AIgnore
        {
            get { return _wixaIgnore.Value;  }
            set { _wixaIgnore.Value = value; }
        }
        #endregion Attribute : Ignore [Required]

        #region Attribute : WholeFile
        public WixAYesNo AWholeFile
        {
            get { return _wixaWholeFile.Value;  }
            set { _wixaWholeFile.Value = value; }
        }
        #endregion Attribute : WholeFile
    }
    #endregion Class WixUpgradeFile
}
