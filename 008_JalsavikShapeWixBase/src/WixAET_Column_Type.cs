/*
 * Maps WixAET_Column_Type_Enum values to and from the strings "binary", "int" and "string",
 * throwing System.Exception for any other input in either direction.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_Column_Type : WixAEnumTypeBase
    {
        public static readonly string binary = "binary";
        public static readonly string _int = "int";
        public static readonly string _string = "string";

        public override string _DEFAULT_ { get { return binary; } }

        public static string GetWixString(WixAET_Column_Type_Enum val)
        {
            switch (val)
            {
                case WixAET_Column_Type_Enum.binary: return binary;
                case WixAET_Column_Type_Enum._int: return _int;
                case WixAET_Column_Type_Enum._string: return _string;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// The enum members _int and _string are matched from the bare text "int" and "string", so
        /// the underscore never appears in the string form.
        /// </summary>
        public static WixAET_Column_Type_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "binary": return WixAET_Column_Type_Enum.binary;
                case "int": return WixAET_Column_Type_Enum._int;
                case "string": return WixAET_Column_Type_Enum._string;
                default: throw new Exception();
            }
        }
    }
}
