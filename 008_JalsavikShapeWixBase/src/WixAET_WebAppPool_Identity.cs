/*
 * Converts the four application pool identity choices between enum values and their XML strings
 * and reports networkService as the default. Each name appears three times, as a static field, in
 * GetWixString and in GetWixEnum, and the copies must stay identical or a round trip through both
 * methods breaks.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public class WixAET_WebAppPool_Identity : WixAEnumTypeBase
  {
    /// <summary>
    /// Returns networkService, so the first of the four identities is the default.
    /// </summary>
    public override string _DEFAULT_
    {
      get
      {
        return networkService;
      } // get
    } // _DEFAULT_
    public static readonly string networkService = "networkService";
    public static readonly string localService = "localService";
    public static readonly string localSystem = "localSystem";
    public static readonly string other = "other";

    public WixAET_WebAppPool_Identity() { }
    /// <summary>
    /// Values not among the four cases throw a plain Exception instead of producing a string.
    /// </summary>
    public static string GetWixString(WixAET_WebAppPool_Identity_Enum val)
    {
      switch (val)
      {
      case WixAET_WebAppPool_Identity_Enum.networkService :
        return "networkService";
      case WixAET_WebAppPool_Identity_Enum.localService :
        return "localService";
      case WixAET_WebAppPool_Identity_Enum.localSystem :
        return "localSystem";
      case WixAET_WebAppPool_Identity_Enum.other :
        return "other";
      default:
        throw new Exception();
      } // switch
    } // GetWixString
    /// <summary>
    /// The string must match the camel-case spelling exactly; "NetworkService" or null throws.
    /// </summary>
    public static WixAET_WebAppPool_Identity_Enum GetWixEnum(string val)
    {
      switch (val)
      {
      case "networkService" :
        return WixAET_WebAppPool_Identity_Enum.networkService;
      case "localService" :
        return WixAET_WebAppPool_Identity_Enum.localService;
      case "localSystem" :
        return WixAET_WebAppPool_Identity_Enum.localSystem;
      case "other" :
        return WixAET_WebAppPool_Identity_Enum.other;
      default:
        throw new Exception();
      } // switch
    } // GetWixEnum
  } // class WixAET_WebAppPool_Identity : WixAEnumTypeBase
} // namespace Jalsavik.Shape.WixBase
