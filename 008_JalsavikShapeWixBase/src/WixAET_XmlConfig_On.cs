/*
 * Converts the two XML configuration timing choices, install and uninstall, between enum values
 * and XML strings, with install as the default. The static strings and switch literals are
 * separate copies that must agree.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public class WixAET_XmlConfig_On : WixAEnumTypeBase
  {
    /// <summary>
    /// Returns install, so a default change applies during installation.
    /// </summary>
    public override string _DEFAULT_
    {
      get
      {
        return install;
      } // get
    } // _DEFAULT_
    public static readonly string install = "install";
    public static readonly string uninstall = "uninstall";

    public WixAET_XmlConfig_On() { }
    /// <summary>
    /// Any other enum value throws a plain Exception.
    /// </summary>
    public static string GetWixString(WixAET_XmlConfig_On_Enum val)
    {
      switch (val)
      {
      case WixAET_XmlConfig_On_Enum.install :
        return "install";
      case WixAET_XmlConfig_On_Enum.uninstall :
        return "uninstall";
      default:
        throw new Exception();
      } // switch
    } // GetWixString
    /// <summary>
    /// Case-sensitive exact match; "Install" or null throws.
    /// </summary>
    public static WixAET_XmlConfig_On_Enum GetWixEnum(string val)
    {
      switch (val)
      {
      case "install" :
        return WixAET_XmlConfig_On_Enum.install;
      case "uninstall" :
        return WixAET_XmlConfig_On_Enum.uninstall;
      default:
        throw new Exception();
      } // switch
    } // GetWixEnum
  } // class WixAET_XmlConfig_On : WixAEnumTypeBase
} // namespace Jalsavik.Shape.WixBase
