/*
 * Converts the two default script languages between enum values and their XML strings, with
 * VBScript as the default. The static strings and switch literals are independent copies of the
 * same names.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public class WixAET_WebApplication_DefaultScript : WixAEnumTypeBase
  {
    public override string _DEFAULT_
    {
      get
      {
        return VBScript;
      } // get
    } // _DEFAULT_
    public static readonly string VBScript = "VBScript";
    public static readonly string JScript = "JScript";

    public WixAET_WebApplication_DefaultScript() { }
    /// <summary>
    /// Any value other than the two named cases throws a plain Exception.
    /// </summary>
    public static string GetWixString(WixAET_WebApplication_DefaultScript_Enum val)
    {
      switch (val)
      {
      case WixAET_WebApplication_DefaultScript_Enum.VBScript :
        return "VBScript";
      case WixAET_WebApplication_DefaultScript_Enum.JScript :
        return "JScript";
      default:
        throw new Exception();
      } // switch
    } // GetWixString
    /// <summary>
    /// Case-sensitive exact match; "vbscript" or null throws instead of mapping to the default.
    /// </summary>
    public static WixAET_WebApplication_DefaultScript_Enum GetWixEnum(string val)
    {
      switch (val)
      {
      case "VBScript" :
        return WixAET_WebApplication_DefaultScript_Enum.VBScript;
      case "JScript" :
        return WixAET_WebApplication_DefaultScript_Enum.JScript;
      default:
        throw new Exception();
      } // switch
    } // GetWixEnum
  } // class WixAET_WebApplication_DefaultScript : WixAEnumTypeBase
} // namespace Jalsavik.Shape.WixBase
