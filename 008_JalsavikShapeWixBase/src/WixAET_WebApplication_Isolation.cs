/*
 * Converts the three web application isolation levels, low, medium and high, between enum values
 * and XML strings, and reports low as the default. Both switches hard-code the same lowercase
 * literals as the static fields.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public class WixAET_WebApplication_Isolation : WixAEnumTypeBase
  {
    /// <summary>
    /// Returns low, the first of the three levels.
    /// </summary>
    public override string _DEFAULT_
    {
      get
      {
        return low;
      } // get
    } // _DEFAULT_
    public static readonly string low = "low";
    public static readonly string medium = "medium";
    public static readonly string high = "high";

    public WixAET_WebApplication_Isolation() { }
    /// <summary>
    /// A value outside the three cases throws a plain Exception.
    /// </summary>
    public static string GetWixString(WixAET_WebApplication_Isolation_Enum val)
    {
      switch (val)
      {
      case WixAET_WebApplication_Isolation_Enum.low :
        return "low";
      case WixAET_WebApplication_Isolation_Enum.medium :
        return "medium";
      case WixAET_WebApplication_Isolation_Enum.high :
        return "high";
      default:
        throw new Exception();
      } // switch
    } // GetWixString
    /// <summary>
    /// Only the lowercase spellings match; "Low", "" or null reach default and throw.
    /// </summary>
    public static WixAET_WebApplication_Isolation_Enum GetWixEnum(string val)
    {
      switch (val)
      {
      case "low" :
        return WixAET_WebApplication_Isolation_Enum.low;
      case "medium" :
        return WixAET_WebApplication_Isolation_Enum.medium;
      case "high" :
        return WixAET_WebApplication_Isolation_Enum.high;
      default:
        throw new Exception();
      } // switch
    } // GetWixEnum
  } // class WixAET_WebApplication_Isolation : WixAEnumTypeBase
} // namespace Jalsavik.Shape.WixBase
