/*
 * Converts the limited and elevated privilege settings between text and
 * WixAET_Package_InstallPrivileges_Enum, and _DEFAULT_ returns limited.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_Package_InstallPrivileges : WixAEnumTypeBase
    {
        public static readonly String limited = "limited";
        public static readonly String elevated = "elevated";

        public override string _DEFAULT_
        {
            get { return limited; }
        }

        /// <summary>
        /// Each listed member returns its lowercase word; an unlisted value throws.
        /// </summary>
        public static String GetWixString(WixAET_Package_InstallPrivileges_Enum val)
        {
            switch (val)
            {
                case WixAET_Package_InstallPrivileges_Enum.limited: return "limited";
                case WixAET_Package_InstallPrivileges_Enum.elevated: return "elevated";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching is exact: "elevated" gives elevated, while "Elevated" or null throws Exception,
        /// so callers handling outside text must catch it.
        /// </summary>
        public static WixAET_Package_InstallPrivileges_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "limited": return WixAET_Package_InstallPrivileges_Enum.limited;
                case "elevated": return WixAET_Package_InstallPrivileges_Enum.elevated;
                default: throw new Exception();
            }
        }
    }
}
