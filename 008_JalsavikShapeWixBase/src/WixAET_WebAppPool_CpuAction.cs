/*
 * Converts the two CPU-limit actions between enum values and their XML strings, in both
 * directions, and names "none" as the default. The static strings and the switch literals must be
 * kept in step by hand.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public class WixAET_WebAppPool_CpuAction : WixAEnumTypeBase
  {
    public override string _DEFAULT_
    {
      get
      {
        return none;
      } // get
    } // _DEFAULT_
    public static readonly string none = "none";
    public static readonly string shutdown = "shutdown";

    public WixAET_WebAppPool_CpuAction() { }
    /// <summary>
    /// An undefined enum value, for example a cast integer, throws an Exception with no message.
    /// </summary>
    public static string GetWixString(WixAET_WebAppPool_CpuAction_Enum val)
    {
      switch (val)
      {
      case WixAET_WebAppPool_CpuAction_Enum.none :
        return "none";
      case WixAET_WebAppPool_CpuAction_Enum.shutdown :
        return "shutdown";
      default:
        throw new Exception();
      } // switch
    } // GetWixString
    /// <summary>
    /// Exact, case-sensitive match only; "None", an empty string or null all throw.
    /// </summary>
    public static WixAET_WebAppPool_CpuAction_Enum GetWixEnum(string val)
    {
      switch (val)
      {
      case "none" :
        return WixAET_WebAppPool_CpuAction_Enum.none;
      case "shutdown" :
        return WixAET_WebAppPool_CpuAction_Enum.shutdown;
      default:
        throw new Exception();
      } // switch
    } // GetWixEnum
  } // class WixAET_WebAppPool_CpuAction : WixAEnumTypeBase
} // namespace Jalsavik.Shape.WixBase
