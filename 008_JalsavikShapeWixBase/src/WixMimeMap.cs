/*
 * Represents a MimeMap element in the IIS extension namespace. It has a string Id and two Required
 * string attributes, Extension and Type, exposed through pass-through properties, and declares no
 * child elements.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
public class WixMimeMap : WixElementWithIdBase<WixAString>
  {
   // Elements of the WiX schema (see the XSD file)
   
   protected override string[] _ElementOrderList
     {
      get
        {
         return new string[] { };
        }
     }


   // Attributes of the WiX schema (see the XSD file)
   protected WixAttribute<WixAString> _wixaExtension = new WixAttribute<WixAString>("Extension", WixAttributeNecessity.Required);
   /// <summary>
   /// Both attributes are Required, so MimeMap has no Optional attribute of its own.
   /// </summary>
   protected WixAttribute<WixAString> _wixaType = new WixAttribute<WixAString>("Type", WixAttributeNecessity.Required);

   #region Constructors

   public WixMimeMap(WixElementBase wixParent)
     : base(wixParent, "MimeMap")
      {
       // Set after the base constructor runs, this replaces the base namespace with the IIS
       // extension one, as the message-queue classes do with theirs.
       _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
      }

   #endregion

   #region Properties

      #region Elements

      #endregion Elements

      #region Attributes

         #region Attribute "./@Extension"

         public WixAString AExtension
         {
          get { return _wixaExtension.Value; }
          set { _wixaExtension.Value = value; }
         }

         #endregion

         #region Attribute "./@Id"

         public new WixAString AId
         {
          get { return base.AId; }
          set { base.AId = value; }
         }

         #endregion

         #region Attribute "./@Type"

         public WixAString AType
         {
          get { return _wixaType.Value; }
          set { _wixaType.Value = value; }
         }

         #endregion

      #endregion Attributes

   #endregion Properties
  }
}
