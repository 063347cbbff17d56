/*
 * Converts the three XML configuration node kinds, element, value and document, between enum
 * values and XML strings, and reports element as the default. Every name is written three times,
 * and all copies must stay spelled the same.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public class WixAET_XmlConfig_Node : WixAEnumTypeBase
  {
    /// <summary>
    /// Returns element, the first of the three node kinds.
    /// </summary>
    public override string _DEFAULT_
    {
      get
      {
        return element;
      } // get
    } // _DEFAULT_
    public static readonly string element = "element";
    public static readonly string value = "value";
    public static readonly string document = "document";

    public WixAET_XmlConfig_Node() { }
    /// <summary>
    /// A value outside the three cases throws a plain Exception.
    /// </summary>
    public static string GetWixString(WixAET_XmlConfig_Node_Enum val)
    {
      switch (val)
      {
      case WixAET_XmlConfig_Node_Enum.element :
        return "element";
      case WixAET_XmlConfig_Node_Enum.value :
        return "value";
      case WixAET_XmlConfig_Node_Enum.document :
        return "document";
      default:
        throw new Exception();
      } // switch
    } // GetWixString
    /// <summary>
    /// Only the exact lowercase strings match; anything else, including null, throws.
    /// </summary>
    public static WixAET_XmlConfig_Node_Enum GetWixEnum(string val)
    {
      switch (val)
      {
      case "element" :
        return WixAET_XmlConfig_Node_Enum.element;
      case "value" :
        return WixAET_XmlConfig_Node_Enum.value;
      case "document" :
        return WixAET_XmlConfig_Node_Enum.document;
      default:
        throw new Exception();
      } // switch
    } // GetWixEnum
  } // class WixAET_XmlConfig_Node : WixAEnumTypeBase
} // namespace Jalsavik.Shape.WixBase
