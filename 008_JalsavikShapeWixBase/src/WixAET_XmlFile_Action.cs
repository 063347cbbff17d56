/*
 * Converts the four XML file actions between enum values and their camel-case XML strings, and
 * reports createElement as the default. Each action name is repeated as a static field and in both
 * switches, and a spelling mismatch in any copy breaks the round trip.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public class WixAET_XmlFile_Action : WixAEnumTypeBase
  {
    /// <summary>
    /// Returns createElement, the first of the four actions.
    /// </summary>
    public override string _DEFAULT_
    {
      get
      {
        return createElement;
      } // get
    } // _DEFAULT_
    public static readonly string createElement = "createElement";
    public static readonly string deleteValue = "deleteValue";
    public static readonly string setValue = "setValue";
    public static readonly string bulkSetValue = "bulkSetValue";

    public WixAET_XmlFile_Action() { }
    /// <summary>
    /// A value outside the four cases throws a plain Exception.
    /// </summary>
    public static string GetWixString(WixAET_XmlFile_Action_Enum val)
    {
      switch (val)
      {
      case WixAET_XmlFile_Action_Enum.createElement :
        return "createElement";
      case WixAET_XmlFile_Action_Enum.deleteValue :
        return "deleteValue";
      case WixAET_XmlFile_Action_Enum.setValue :
        return "setValue";
      case WixAET_XmlFile_Action_Enum.bulkSetValue :
        return "bulkSetValue";
      default:
        throw new Exception();
      } // switch
    } // GetWixString
    /// <summary>
    /// Matching is exact and case-sensitive: "setvalue" or "SetValue" does not map to setValue and
    /// throws, as does null.
    /// </summary>
    public static WixAET_XmlFile_Action_Enum GetWixEnum(string val)
    {
      switch (val)
      {
      case "createElement" :
        return WixAET_XmlFile_Action_Enum.createElement;
      case "deleteValue" :
        return WixAET_XmlFile_Action_Enum.deleteValue;
      case "setValue" :
        return WixAET_XmlFile_Action_Enum.setValue;
      case "bulkSetValue" :
        return WixAET_XmlFile_Action_Enum.bulkSetValue;
      default:
        throw new Exception();
      } // switch
    } // GetWixEnum
  } // class WixAET_XmlFile_Action : WixAEnumTypeBase
} // namespace Jalsavik.Shape.WixBase
