/*
 * Represents a MergeRef element with a string Id and one Optional Primary yes/no attribute,
 * exposed through a property that forwards to its wrapper; no child elements are declared.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
public class WixMergeRef : WixElementWithIdBase<WixAString>
  {
   // Elements of the WiX schema (see the XSD file)
   
   protected override string[] _ElementOrderList
     {
      get
        {
         // The empty list means no child element names are defined for MergeRef.
         return new string[] { };
        }
     }


   // Attributes of the WiX schema (see the XSD file)
   protected WixAttribute<WixAYesNo> _wixaPrimary = new WixAttribute<WixAYesNo>("Primary", WixAttributeNecessity.Optional);

   #region Constructors

   public WixMergeRef(WixElementBase wixParent)
     : base(wixParent, "MergeRef")
      {
      }

   #endregion

   #region Properties

      #region Elements

      #endregion Elements

      #region Attributes

         #region Attribute "./@Id"

         /// <summary>
         /// Forwards to base.AId in both directions, so hiding it with `new` adds no separate
         /// storage.
         /// </summary>
         public new WixAString AId
         {
          get { return base.AId; }
          set { base.AId = value; }
         }

         #endregion

         #region Attribute "./@Primary"

         public WixAYesNo APrimary
         {
          get { return _wixaPrimary.Value; }
          set { _wixaPrimary.Value = value; }
         }

         #endregion

      #endregion Attributes

   #endregion Properties
  }
}
