/*
 * Converts the two XML configuration actions, create and delete, between enum values and XML
 * strings, with create as the default. The literals are repeated in both switches and must agree
 * with the static fields.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public class WixAET_XmlConfig_Action : WixAEnumTypeBase
  {
    /// <summary>
    /// Returns create, so a default action adds rather than removes.
    /// </summary>
    public override string _DEFAULT_
    {
      get
      {
        return create;
      } // get
    } // _DEFAULT_
    public static readonly string create = "create";
    public static readonly string delete = "delete";

    public WixAET_XmlConfig_Action() { }
    /// <summary>
    /// Any other enum value throws a plain Exception.
    /// </summary>
    public static string GetWixString(WixAET_XmlConfig_Action_Enum val)
    {
      switch (val)
      {
      case WixAET_XmlConfig_Action_Enum.create :
        return "create";
      case WixAET_XmlConfig_Action_Enum.delete :
        return "delete";
      default:
        throw new Exception();
      } // switch
    } // GetWixString
    /// <summary>
    /// Exact lowercase match; "Create" or null throws.
    /// </summary>
    public static WixAET_XmlConfig_Action_Enum GetWixEnum(string val)
    {
      switch (val)
      {
      case "create" :
        return WixAET_XmlConfig_Action_Enum.create;
      case "delete" :
        return WixAET_XmlConfig_Action_Enum.delete;
      default:
        throw new Exception();
      } // switch
    } // GetWixEnum
  } // class WixAET_XmlConfig_Action : WixAEnumTypeBase
} // namespace Jalsavik.Shape.WixBase
