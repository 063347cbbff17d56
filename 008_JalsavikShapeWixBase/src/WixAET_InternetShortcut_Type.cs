/*
 * Converts the url and link shortcut types between text and WixAET_InternetShortcut_Type_Enum, and
 * _DEFAULT_ gives url. The two methods are inverses for both members.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_InternetShortcut_Type : WixAEnumTypeBase
    {
        public static readonly String url = "url";
        public static readonly String link = "link";

        public override string _DEFAULT_
        {
            get { return url; }
        }

        /// <summary>
        /// Any enum value besides url and link throws a plain Exception.
        /// </summary>
        public static String GetWixString(WixAET_InternetShortcut_Type_Enum val)
        {
            switch (val)
            {
                case WixAET_InternetShortcut_Type_Enum.url: return "url";
                case WixAET_InternetShortcut_Type_Enum.link: return "link";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Only the exact lowercase words parse; "URL" or null throws.
        /// </summary>
        public static WixAET_InternetShortcut_Type_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "url": return WixAET_InternetShortcut_Type_Enum.url;
                case "link": return WixAET_InternetShortcut_Type_Enum.link;
                default: throw new Exception();
            }
        }
    }
}
