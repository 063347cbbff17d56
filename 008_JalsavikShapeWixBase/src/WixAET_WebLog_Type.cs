/*
 * Converts the five web log formats between enum values and XML strings, with IIS as the default.
 * Spellings mix cases, upper-case IIS, NCSA, ODBC and W3C beside lowercase none, and every copy of
 * each literal must match exactly.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public class WixAET_WebLog_Type : WixAEnumTypeBase
  {
    /// <summary>
    /// Returns IIS, so the first listed format is the default.
    /// </summary>
    public override string _DEFAULT_
    {
      get
      {
        return IIS;
      } // get
    } // _DEFAULT_
    public static readonly string IIS = "IIS";
    public static readonly string NCSA = "NCSA";
    public static readonly string none = "none";
    public static readonly string ODBC = "ODBC";
    public static readonly string W3C = "W3C";

    public WixAET_WebLog_Type() { }
    /// <summary>
    /// A value outside the five cases throws a plain Exception.
    /// </summary>
    public static string GetWixString(WixAET_WebLog_Type_Enum val)
    {
      switch (val)
      {
      case WixAET_WebLog_Type_Enum.IIS :
        return "IIS";
      case WixAET_WebLog_Type_Enum.NCSA :
        return "NCSA";
      case WixAET_WebLog_Type_Enum.none :
        return "none";
      case WixAET_WebLog_Type_Enum.ODBC :
        return "ODBC";
      case WixAET_WebLog_Type_Enum.W3C :
        return "W3C";
      default:
        throw new Exception();
      } // switch
    } // GetWixString
    /// <summary>
    /// Matching keeps the exact casing: "NONE" or "iis" throws, as does null.
    /// </summary>
    public static WixAET_WebLog_Type_Enum GetWixEnum(string val)
    {
      switch (val)
      {
      case "IIS" :
        return WixAET_WebLog_Type_Enum.IIS;
      case "NCSA" :
        return WixAET_WebLog_Type_Enum.NCSA;
      case "none" :
        return WixAET_WebLog_Type_Enum.none;
      case "ODBC" :
        return WixAET_WebLog_Type_Enum.ODBC;
      case "W3C" :
        return WixAET_WebLog_Type_Enum.W3C;
      default:
        throw new Exception();
      } // switch
    } // GetWixEnum
  } // class WixAET_WebLog_Type : WixAEnumTypeBase
} // namespace Jalsavik.Shape.WixBase
