/*
 * Models an UpgradeImage element. It exposes three child collections (TargetImage, SymbolPath and
 * UpgradeFile) and four optional string attributes, and forwards the inherited Id. The constructor
 * passes the parent and the fixed element name to the base class. Each attribute property reads or
 * writes the Value of one WixAttribute field, and the child order this element reports comes from
 * the array in _ElementOrderList. The WixUpgradeFile instances held in the UpgradeFile list are
 * the elements modelled in the file above.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    #region Class WixUpgradeImage
    /// <summary>
    /// UpgradeImage
    /// Allows upgrading a Microsoft Windows Installer patch between two PatchSequences.
    /// Parent Element: PatchSequence
    /// </summary>
    public class WixUpgradeImage : WixElementWithIdBase<WixAString>
    {
        #region Element content

        protected WixElementsList<WixSymbolPath>                   _wixSymbolPath;
        /// <summary>
        /// TargetImage children go into an id-keyed list with WixAString ids, unlike the plain
        /// lists used for SymbolPath and UpgradeFile.
        /// </summary>
        protected WixElementWithIdsList<WixTargetImage, WixAString> _wixTargetImage;
        protected WixElementsList<WixUpgradeFile>                  _wixUpgradeFile;

        /// <summary>
        /// Reports the child kinds in the order TargetImage, SymbolPath, UpgradeFile, which differs
        /// from the order the fields are declared in. The array, not the field order, is what this
        /// member returns, and a new copy is made on each read.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { "TargetImage", "SymbolPath", "UpgradeFile" };
            }
        }
        #endregion Element content
        #region Element attributes
        /// <summary>
        /// All four attributes in this class are Optional; Id, inherited from the base, is the one
        /// the region headings mark as required.
        /// </summary>
        protected WixAttribute<WixAString>  _wixaSourceFile = new WixAttribute<WixAString>("SourceFile", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString>  _wixaSourcePatch = new WixAttribute<WixAString>("SourcePatch", WixAttributeNecessity.Optional);
        /// <summary>
        /// src and srcPatch are separate attribute holders from SourceFile and SourcePatch. Setting
        /// one of a pair leaves the other untouched, and each is written under its own XML name.
        /// </summary>
        protected WixAttribute<WixAString>  _wixasrc = new WixAttribute<WixAString>("src", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString>  _wixasrcPatch = new WixAttribute<WixAString>("srcPatch", WixAttributeNecessity.Optional);

        #endregion Element attributes
      
        #region Element constructor

        /// <summary>
        /// Passes the literal element name "UpgradeVersion"-style fixed string to the base, so
        /// callers supply only the parent.
        /// </summary>
        public WixUpgradeImage(WixElementBase wixParent) : base(wixParent, "UpgradeImage")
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
          
        #region Property : WixTargetImage
        /// <summary>
        /// TargetImage: Indicates the acceptable target for this upgrade.
        /// </summary>
        public WixElementWithIdsList<WixTargetImage, WixAString> TargetImage { get { return _wixTargetImage; } }
        #endregion Property : WixTargetImage
          
        #region Property : WixUpgradeFile
        /// <summary>
        /// UpgradeFile: Allows the modifications to a base PatchFile item.
        /// </summary>
        public WixElementsList<WixUpgradeFile> UpgradeFile { get { return _wixUpgradeFile; } }
        #endregion Property : WixUpgradeFile

        #region Attribute : Id [Required]
        /// <summary>
        /// Reads and writes the same storage as base.AId, so a value set through either name is
        /// seen through the other.
        /// </summary>
        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }
        #endregion Attribute : Id [Required]

        #region Attribute : SourceFile
        public WixAString ASourceFile
        {
            get { return _wixaSourceFile.Value;  }
            set { _wixaSourceFile.Value = value; }
        }
        #endregion Attribute : SourceFile

        #region Attribute : SourcePatch
        public WixAString ASourcePatch
        {
            get { return _wixaSourcePatch.Value;  }
            set { _wixaSourcePatch.Value = value; }
        }
        #endregion Attribute : SourcePatch

        #region Attribute : src
        public WixAString Asrc
        {
            get { return _wixasrc.Value;  }
            set { _wixasrc.Value = value; }
        }
        #endregion Attribute : src

        #region Attribute : srcPatch
        public WixAString AsrcPatch
        {
            get { return _wixasrcPatch.Value;  }
            set { _wixasrcPatch.Value = value; }
        }
        #endregion Attribute : srcPatch
    }
    #endregion Class WixUpgradeImage
}
