/*
 * Converts the two XML selection languages, XPath and XSLPattern, between enum values and XML
 * strings, with XPath as the default. The literals in both switches must match the static fields.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public class WixAET_XmlFile_SelectionLanguage : WixAEnumTypeBase
  {
    /// <summary>
    /// Returns XPath, the first of the two languages.
    /// </summary>
    public override string _DEFAULT_
    {
      get
      {
        return XPath;
      } // get
    } // _DEFAULT_
    public static readonly string XPath = "XPath";
    public static readonly string XSLPattern = "XSLPattern";

    public WixAET_XmlFile_SelectionLanguage() { }
    /// <summary>
    /// Any other enum value throws a plain Exception.
    /// </summary>
    public static string GetWixString(WixAET_XmlFile_SelectionLanguage_Enum val)
    {
      switch (val)
      {
      case WixAET_XmlFile_SelectionLanguage_Enum.XPath :
        return "XPath";
      case WixAET_XmlFile_SelectionLanguage_Enum.XSLPattern :
        return "XSLPattern";
      default:
        throw new Exception();
      } // switch
    } // GetWixString
    /// <summary>
    /// Exact match only; "xpath" or null throws.
    /// </summary>
    public static WixAET_XmlFile_SelectionLanguage_Enum GetWixEnum(string val)
    {
      switch (val)
      {
      case "XPath" :
        return WixAET_XmlFile_SelectionLanguage_Enum.XPath;
      case "XSLPattern" :
        return WixAET_XmlFile_SelectionLanguage_Enum.XSLPattern;
      default:
        throw new Exception();
      } // switch
    } // GetWixEnum
  } // class WixAET_XmlFile_SelectionLanguage : WixAEnumTypeBase
} // namespace Jalsavik.Shape.WixBase
