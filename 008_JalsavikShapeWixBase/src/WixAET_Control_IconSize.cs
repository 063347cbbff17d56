/*
 * Maps icon sizes between their text form and WixAET_Control_IconSize_Enum. Static fields hold the
 * text, GetWixString turns an enum member into its text, and GetWixEnum turns the text back, so
 * the two methods are inverses for the three listed sizes.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_Control_IconSize : WixAEnumTypeBase
    {
        /// <summary>
        /// C# identifiers cannot start with a digit, so each numeric text is held in a field named
        /// with a leading underscore.
        /// </summary>
        public static readonly String _16 = "16";
        public static readonly String _32 = "32";
        public static readonly String _48 = "48";

        public override string _DEFAULT_
        {
            get { return _16; }
        }

        public static String GetWixString(WixAET_Control_IconSize_Enum val)
        {
            switch (val)
            {
                case WixAET_Control_IconSize_Enum._16: return "16";
                case WixAET_Control_IconSize_Enum._32: return "32";
                case WixAET_Control_IconSize_Enum._48: return "48";
                default: throw new Exception();
            }
        }

        public static WixAET_Control_IconSize_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "16": return WixAET_Control_IconSize_Enum._16;
                case "32": return WixAET_Control_IconSize_Enum._32;
                case "48": return WixAET_Control_IconSize_Enum._48;
                default: throw new Exception();
            }
        }
    }
}
