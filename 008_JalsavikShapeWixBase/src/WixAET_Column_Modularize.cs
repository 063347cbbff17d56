/*
 * Converts between WixAET_Column_Modularize_Enum values and their string forms, which are held as
 * static readonly fields. GetWixString returns the field for a value and GetWixEnum reverses it by
 * matching literals. Both throw System.Exception for anything outside the six listed cases.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_Column_Modularize : WixAEnumTypeBase
    {
        public static readonly string None = "None";
        public static readonly string Column = "Column";
        public static readonly string Condition = "Condition";
        public static readonly string Icon = "Icon";
        public static readonly string Property = "Property";
        public static readonly string SemicolonDelimited = "SemicolonDelimited";

        /// <summary>
        /// The base class default is overridden with None.
        /// </summary>
        public override string _DEFAULT_ { get { return None; } }

        public static string GetWixString(WixAET_Column_Modularize_Enum val)
        {
            switch (val)
            {
                case WixAET_Column_Modularize_Enum.None: return None;
                case WixAET_Column_Modularize_Enum.Column: return Column;
                case WixAET_Column_Modularize_Enum.Condition: return Condition;
                case WixAET_Column_Modularize_Enum.Icon: return Icon;
                case WixAET_Column_Modularize_Enum.Property: return Property;
                case WixAET_Column_Modularize_Enum.SemicolonDelimited: return SemicolonDelimited;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "none" or null reach the default case and
        /// throw. The literals must stay equal to the field values above for the round trip to
        /// hold.
        /// </summary>
        public static WixAET_Column_Modularize_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "None": return WixAET_Column_Modularize_Enum.None;
                case "Column": return WixAET_Column_Modularize_Enum.Column;
                case "Condition": return WixAET_Column_Modularize_Enum.Condition;
                case "Icon": return WixAET_Column_Modularize_Enum.Icon;
                case "Property": return WixAET_Column_Modularize_Enum.Property;
                case "SemicolonDelimited": return WixAET_Column_Modularize_Enum.SemicolonDelimited;
                default: throw new Exception();
            }
        }
    }
}
