/*
 * Converts the five product-version comparison operators between enum values and the exact strings
 * used in the XML, in both directions. The public static strings, the literals in both switches
 * and the value returned by _DEFAULT_ are spelled out separately, so adding or renaming an
 * operator means changing all of them together.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public class WixAET_Validate_ProductVersionOperator : WixAEnumTypeBase
  {
    /// <summary>
    /// Returns the Lesser string, so the first of the five operators is the default.
    /// </summary>
    public override string _DEFAULT_
    {
      get
      {
        return Lesser;
      } // get
    } // _DEFAULT_
    public static readonly string Lesser = "Lesser";
    public static readonly string LesserOrEqual = "LesserOrEqual";
    public static readonly string Equal = "Equal";
    public static readonly string GreaterOrEqual = "GreaterOrEqual";
    public static readonly string Greater = "Greater";

    public WixAET_Validate_ProductVersionOperator() { }
    /// <summary>
    /// A value outside the five named cases, such as an integer cast to the enum, falls to default
    /// and throws an Exception with no message.
    /// </summary>
    public static string GetWixString(WixAET_Validate_ProductVersionOperator_Enum val)
    {
      switch (val)
      {
      case WixAET_Validate_ProductVersionOperator_Enum.Lesser :
        return "Lesser";
      case WixAET_Validate_ProductVersionOperator_Enum.LesserOrEqual :
        return "LesserOrEqual";
      case WixAET_Validate_ProductVersionOperator_Enum.Equal :
        return "Equal";
      case WixAET_Validate_ProductVersionOperator_Enum.GreaterOrEqual :
        return "GreaterOrEqual";
      case WixAET_Validate_ProductVersionOperator_Enum.Greater :
        return "Greater";
      default:
        throw new Exception();
      } // switch
    } // GetWixString
    /// <summary>
    /// Matching is ordinal and case-sensitive, so "lesser" and a null string both reach default and
    /// throw.
    /// </summary>
    public static WixAET_Validate_ProductVersionOperator_Enum GetWixEnum(string val)
    {
      switch (val)
      {
      case "Lesser" :
        return WixAET_Validate_ProductVersionOperator_Enum.Lesser;
      case "LesserOrEqual" :
        return WixAET_Validate_ProductVersionOperator_Enum.LesserOrEqual;
      case "Equal" :
        return WixAET_Validate_ProductVersionOperator_Enum.Equal;
      case "GreaterOrEqual" :
        return WixAET_Validate_ProductVersionOperator_Enum.GreaterOrEqual;
      case "Greater" :
        return WixAET_Validate_ProductVersionOperator_Enum.Greater;
      default:
        throw new Exception();
      } // switch
    } // GetWixEnum
  } // class WixAET_Validate_ProductVersionOperator : WixAEnumTypeBase
} // namespace Jalsavik.Shape.WixBase
