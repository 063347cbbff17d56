/*
 * Converts WixAET_Configuration_Format_Enum values to and from Text, Key, Integer and Bitfield,
 * with Text as the default.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_Configuration_Format : WixAEnumTypeBase
    {
        public static readonly string Text = "Text";
        public static readonly string Key = "Key";
        public static readonly string Integer = "Integer";
        public static readonly string Bitfield = "Bitfield";

        public override string _DEFAULT_ { get { return Text; } }

        /// <summary>
        /// Returns the static field for the value. Any enum value outside the four cases throws
        /// System.Exception.
        /// </summary>
        public static string GetWixString(WixAET_Configuration_Format_Enum val)
        {
            switch (val)
            {
                case WixAET_Configuration_Format_Enum.Text: return Text;
                case WixAET_Configuration_Format_Enum.Key: return Key;
                case WixAET_Configuration_Format_Enum.Integer: return Integer;
                case WixAET_Configuration_Format_Enum.Bitfield: return Bitfield;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching is case-sensitive and whole-string, so "text" or "BitField" throw. The literals
        /// must stay equal to the field values for a value to round-trip.
        /// </summary>
        public static WixAET_Configuration_Format_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "Text": return WixAET_Configuration_Format_Enum.Text;
                case "Key": return WixAET_Configuration_Format_Enum.Key;
                case "Integer": return WixAET_Configuration_Format_Enum.Integer;
                case "Bitfield": return WixAET_Configuration_Format_Enum.Bitfield;
                default: throw new Exception();
            }
        }
    }
}
