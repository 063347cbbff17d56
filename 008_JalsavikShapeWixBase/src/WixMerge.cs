/*
 * Represents a Merge element whose Id is a WixAString, with one kind of child, ConfigurationData,
 * held in a read-only list property. Five attribute wrappers are declared, and every attribute
 * property reads or writes its wrapper's Value directly.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
public class WixMerge : WixElementWithIdBase<WixAString>
  {
   // Elements of the WiX schema (see the XSD file)
   protected WixElementsList<WixConfigurationData> _wixConfigurationData;
   protected override string[] _ElementOrderList
     {
      get
        {
         // The only child element name listed is ConfigurationData, matching the one collection
         // field.
         return new string[] { "ConfigurationData"
                              };
        }
     }


   // Attributes of the WiX schema (see the XSD file)
   protected WixAttribute<WixAString> _wixaDiskId = new WixAttribute<WixAString>("DiskId", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaFileCompression = new WixAttribute<WixAYesNo>("FileCompression", WixAttributeNecessity.Optional);
   /// <summary>
   /// Language uses WixALocalizableInt rather than the WixAInt used for integers in Media and
   /// MessageQueue, and it is the only Required attribute.
   /// </summary>
   protected WixAttribute<WixALocalizableInt> _wixaLanguage = new WixAttribute<WixALocalizableInt>("Language", WixAttributeNecessity.Required);
   protected WixAttribute<WixAString> _wixaSourceFile = new WixAttribute<WixAString>("SourceFile", WixAttributeNecessity.Optional);
   /// <summary>
   /// SourceFile and src are separate wrappers, so a value set on one is not reflected in the
   /// other.
   /// </summary>
   protected WixAttribute<WixAString> _wixasrc = new WixAttribute<WixAString>("src", WixAttributeNecessity.Optional);

   #region Constructors

   public WixMerge(WixElementBase wixParent)
     : base(wixParent, "Merge")
      {
      }

   #endregion

   #region Properties

      #region Elements

         #region Element ".\ConfigurationData"

         /// <summary>
         /// Returns the stored list itself with no setter, so callers change children in place
         /// rather than replacing the collection.
         /// </summary>
         public WixElementsList<WixConfigurationData> ConfigurationData
           {
            get { return _wixConfigurationData; }
           }

         #endregion

      #endregion Elements

      #region Attributes

         #region Attribute "./@DiskId"

         public WixAString ADiskId
         {
          get { return _wixaDiskId.Value; }
          set { _wixaDiskId.Value = value; }
         }

         #endregion

         #region Attribute "./@FileCompression"

         public WixAYesNo AFileCompression
         {
          get { return _wixaFileCompression.Value; }
          set { _wixaFileCompression.Value = value; }
         }

         #endregion

         #region Attribute "./@Id"

         /// <summary>
         /// Hides the base AId with `new` but forwards both accessors to it, so the Id is still
         /// stored only once.
         /// </summary>
         public new WixAString AId
         {
          get { return base.AId; }
          set { base.AId = value; }
         }

         #endregion

         #region Attribute "./@Language"

         public WixALocalizableInt ALanguage
         {
          get { return _wixaLanguage.Value; }
          set { _wixaLanguage.Value = value; }
         }

         #endregion

         #region Attribute "./@SourceFile"

         public WixAString ASourceFile
         {
          get { return _wixaSourceFile.Value; }
          set { _wixaSourceFile.Value = value; }
         }

         #endregion

         #region Attribute "./@src"

         public WixAString Asrc
         {
          get { return _wixasrc.Value; }
          set { _wixasrc.Value = value; }
         }

         #endregion

      #endregion Attributes

   #endregion Properties
  }
}
