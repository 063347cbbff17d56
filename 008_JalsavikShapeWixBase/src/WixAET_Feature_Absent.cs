/*
 * Converts the allow and disallow settings between text and WixAET_Feature_Absent_Enum, and
 * _DEFAULT_ gives allow.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_Feature_Absent : WixAEnumTypeBase
    {
        public static readonly String allow = "allow";
        public static readonly String disallow = "disallow";

        public override string _DEFAULT_
        {
            get { return allow; }
        }

        /// <summary>
        /// Throws for any unlisted enum value.
        /// </summary>
        public static String GetWixString(WixAET_Feature_Absent_Enum val)
        {
            switch (val)
            {
                case WixAET_Feature_Absent_Enum.allow: return "allow";
                case WixAET_Feature_Absent_Enum.disallow: return "disallow";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Only the two exact lowercase words parse; a null or differently cased string throws a
        /// plain Exception, which callers must handle if the text comes from outside.
        /// </summary>
        public static WixAET_Feature_Absent_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "allow": return WixAET_Feature_Absent_Enum.allow;
                case "disallow": return WixAET_Feature_Absent_Enum.disallow;
                default: throw new Exception();
            }
        }
    }
}
