/*
 * Converts the four web property identifiers between enum values and their XML strings, and
 * reports ETagChangeNumber as the default. The identifiers carry irregular casing, such as the
 * lowercase s in IIs5IsolationMode and the upper-case UTF8, which each copy of the literal must
 * reproduce.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public class WixAET_WebProperty_Id : WixAEnumTypeBase
  {
    /// <summary>
    /// Returns ETagChangeNumber, the first of the four identifiers.
    /// </summary>
    public override string _DEFAULT_
    {
      get
      {
        return ETagChangeNumber;
      } // get
    } // _DEFAULT_
    public static readonly string ETagChangeNumber = "ETagChangeNumber";
    public static readonly string IIs5IsolationMode = "IIs5IsolationMode";
    public static readonly string MaxGlobalBandwidth = "MaxGlobalBandwidth";
    public static readonly string LogInUTF8 = "LogInUTF8";

    public WixAET_WebProperty_Id() { }
    /// <summary>
    /// A value outside the four cases throws a plain Exception.
    /// </summary>
    public static string GetWixString(WixAET_WebProperty_Id_Enum val)
    {
      switch (val)
      {
      case WixAET_WebProperty_Id_Enum.ETagChangeNumber :
        return "ETagChangeNumber";
      case WixAET_WebProperty_Id_Enum.IIs5IsolationMode :
        return "IIs5IsolationMode";
      case WixAET_WebProperty_Id_Enum.MaxGlobalBandwidth :
        return "MaxGlobalBandwidth";
      case WixAET_WebProperty_Id_Enum.LogInUTF8 :
        return "LogInUTF8";
      default:
        throw new Exception();
      } // switch
    } // GetWixString
    /// <summary>
    /// "IIS5IsolationMode" with an upper-case S does not match "IIs5IsolationMode" and throws, as
    /// does null.
    /// </summary>
    public static WixAET_WebProperty_Id_Enum GetWixEnum(string val)
    {
      switch (val)
      {
      case "ETagChangeNumber" :
        return WixAET_WebProperty_Id_Enum.ETagChangeNumber;
      case "IIs5IsolationMode" :
        return WixAET_WebProperty_Id_Enum.IIs5IsolationMode;
      case "MaxGlobalBandwidth" :
        return WixAET_WebProperty_Id_Enum.MaxGlobalBandwidth;
      case "LogInUTF8" :
        return WixAET_WebProperty_Id_Enum.LogInUTF8;
      default:
        throw new Exception();
      } // switch
    } // GetWixEnum
  } // class WixAET_WebProperty_Id : WixAEnumTypeBase
} // namespace Jalsavik.Shape.WixBase
