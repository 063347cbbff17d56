/*
 * Models one MIME element as an object. The constructor ties it to its parent under the name
 * "MIME". Four typed attribute wrappers each carry their XML attribute name and whether that
 * attribute is required, and the public properties read and write those wrappers' values. No child
 * elements are declared.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
public class WixMIME : WixElementBase
  {
   // Elements of the WiX schema (see the XSD file)
   
   protected override string[] _ElementOrderList
     {
      get
        {
         // The empty list declares no child element names, and a fresh array is built on each
         // read.
         return new string[] { };
        }
     }


   // Attributes of the WiX schema (see the XSD file)
   protected WixAttribute<WixAYesNo> _wixaAdvertise = new WixAttribute<WixAYesNo>("Advertise", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAGuid> _wixaClass = new WixAttribute<WixAGuid>("Class", WixAttributeNecessity.Optional);
   /// <summary>
   /// ContentType is the only attribute here marked Required; Advertise, Class and Default are
   /// Optional.
   /// </summary>
   protected WixAttribute<WixAString> _wixaContentType = new WixAttribute<WixAString>("ContentType", WixAttributeNecessity.Required);
   protected WixAttribute<WixAYesNo> _wixaDefault = new WixAttribute<WixAYesNo>("Default", WixAttributeNecessity.Optional);

   #region Constructors

   /// <summary>
   /// The parent passed in goes to the base together with the element name "MIME".
   /// </summary>
   public WixMIME(WixElementBase wixParent)
     : base(wixParent, "MIME")
      {
      }

   #endregion

   #region Properties

      #region Elements

      #endregion Elements

      #region Attributes

         #region Attribute "./@Advertise"

         public WixAYesNo AAdvertise
         {
          // Every attribute property forwards straight to its wrapper's Value, so get and set add
          // no checks of their own.
          get { return _wixaAdvertise.Value; }
          set { _wixaAdvertise.Value = value; }
         }

         #endregion

         #region Attribute "./@Class"

         public WixAGuid AClass
         {
          get { return _wixaClass.Value; }
          set { _wixaClass.Value = value; }
         }

         #endregion

         #region Attribute "./@ContentType"

         public WixAString AContentType
         {
          get { return _wixaContentType.Value; }
          set { _wixaContentType.Value = value; }
         }

         #endregion

         #region Attribute "./@Default"

         public WixAYesNo ADefault
         {
          get { return _wixaDefault.Value; }
          set { _wixaDefault.Value = value; }
         }

         #endregion

      #endregion Attributes

   #endregion Properties
  }
}
