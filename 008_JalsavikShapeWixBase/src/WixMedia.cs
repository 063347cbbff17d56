/*
 * Represents a Media element whose Id is integer-typed, since it derives from WixElementWithIdBase
 * with WixAInt as the Id type. Three child-element collections, DigitalSignature, PatchBaseline
 * and SymbolPath, are exposed read-only, and their names appear in the same order in the element
 * order list. Eight attribute wrappers hold the rest of the data, and each property forwards to
 * its wrapper's Value.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
public class WixMedia : WixElementWithIdBase<WixAInt>
  {
   // Elements of the WiX schema (see the XSD file)
   protected WixElementsList<WixDigitalSignature> _wixDigitalSignature;
   /// <summary>
   /// PatchBaseline children are kept in an Id-aware list whose Ids are WixAString, while the other
   /// two child kinds use plain element lists.
   /// </summary>
   protected WixElementWithIdsList<WixPatchBaseline, WixAString> _wixPatchBaseline;
   protected WixElementsList<WixSymbolPath> _wixSymbolPath;
   protected override string[] _ElementOrderList
     {
      get
        {
         // Names are listed in the order DigitalSignature, PatchBaseline, SymbolPath, matching the
         // three collection fields above; a new array is returned on every read.
         return new string[] { "DigitalSignature",
                               "PatchBaseline",
                               "SymbolPath"
                              };
        }
     }


   // Attributes of the WiX schema (see the XSD file)
   protected WixAttribute<WixAString> _wixaCabinet = new WixAttribute<WixAString>("Cabinet", WixAttributeNecessity.Optional);
   /// <summary>
   /// CompressionLevel is stored as a WixAEnum over WixAET_Media_CompressionLevel, so only values
   /// of that enum type can be assigned through its property.
   /// </summary>
   protected WixAttribute<WixAEnum<WixAET_Media_CompressionLevel>> _wixaCompressionLevel = new WixAttribute<WixAEnum<WixAET_Media_CompressionLevel>>("CompressionLevel", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAString> _wixaDiskPrompt = new WixAttribute<WixAString>("DiskPrompt", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaEmbedCab = new WixAttribute<WixAYesNo>("EmbedCab", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAString> _wixaLayout = new WixAttribute<WixAString>("Layout", WixAttributeNecessity.Optional);
   /// <summary>
   /// Source and src are separate wrappers with different XML names, so setting one leaves the
   /// other unchanged.
   /// </summary>
   protected WixAttribute<WixAString> _wixaSource = new WixAttribute<WixAString>("Source", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAString> _wixasrc = new WixAttribute<WixAString>("src", WixAttributeNecessity.Optional);
   /// <summary>
   /// Every attribute declared on Media is Optional; the Id comes from the base class.
   /// </summary>
   protected WixAttribute<WixAString> _wixaVolumeLabel = new WixAttribute<WixAString>("VolumeLabel", WixAttributeNecessity.Optional);

   #region Constructors

   public WixMedia(WixElementBase wixParent)
     : base(wixParent, "Media")
      {
      }

   #endregion

   #region Properties

      #region Elements

         #region Element ".\DigitalSignature"

         /// <summary>
         /// The getter hands out the list field itself, so callers add or remove children on the
         /// element's own collection; with no setter, the collection cannot be replaced.
         /// </summary>
         public WixElementsList<WixDigitalSignature> DigitalSignature
           {
            get { return _wixDigitalSignature; }
           }

         #endregion

         #region Element ".\PatchBaseline"

         public WixElementWithIdsList<WixPatchBaseline, WixAString> PatchBaseline
           {
            get { return _wixPatchBaseline; }
           }

         #endregion

         #region Element ".\SymbolPath"

         public WixElementsList<WixSymbolPath> SymbolPath
           {
            get { return _wixSymbolPath; }
           }

         #endregion

      #endregion Elements

      #region Attributes

         #region Attribute "./@Cabinet"

         public WixAString ACabinet
         {
          get { return _wixaCabinet.Value; }
          set { _wixaCabinet.Value = value; }
         }

         #endregion

         #region Attribute "./@CompressionLevel"

         public WixAEnum<WixAET_Media_CompressionLevel> ACompressionLevel
         {
          get { return _wixaCompressionLevel.Value; }
          set { _wixaCompressionLevel.Value = value; }
         }

         #endregion

         #region Attribute "./@DiskPrompt"

         public WixAString ADiskPrompt
         {
          get { return _wixaDiskPrompt.Value; }
          set { _wixaDiskPrompt.Value = value; }
         }

         #endregion

         #region Attribute "./@EmbedCab"

         public WixAYesNo AEmbedCab
         {
          get { return _wixaEmbedCab.Value; }
          set { _wixaEmbedCab.Value = value; }
         }

         #endregion

         #region Attribute "./@Id"

         /// <summary>
         /// The `new` modifier hides the base AId rather than overriding it. Both get and set
         /// forward to base.AId, so the same Id value is seen whichever static type a caller uses.
         /// </summary>
         public new WixAInt AId
         {
          get { return base.AId; }
          set { base.AId = value; }
         }

         #endregion

         #region Attribute "./@Layout"

         public WixAString ALayout
         {
          get { return _wixaLayout.Value; }
          set { _wixaLayout.Value = value; }
         }

         #endregion

         #region Attribute "./@Source"

         public WixAString ASource
         {
          get { return _wixaSource.Value; }
          set { _wixaSource.Value = value; }
         }

         #endregion

         #region Attribute "./@src"

         public WixAString Asrc
         {
          get { return _wixasrc.Value; }
          set { _wixasrc.Value = value; }
         }

         #endregion

         #region Attribute "./@VolumeLabel"

         public WixAString AVolumeLabel
         {
          get { return _wixaVolumeLabel.Value; }
          set { _wixaVolumeLabel.Value = value; }
         }

         #endregion

      #endregion Attributes

   #endregion Properties
  }
}
