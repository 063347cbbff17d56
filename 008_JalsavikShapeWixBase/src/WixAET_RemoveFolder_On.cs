/*
 * Converts WixAET_RemoveFolder_On_Enum members to and from "install", "uninstall" and "both", with
 * "install" as _DEFAULT_. The texts repeat those of WixAET_RemoveFile_On but belong to a separate
 * enum type.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_RemoveFolder_On : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return install; }
        }

        public WixAET_RemoveFolder_On()
            : base()
        {}

        /// <summary>
        /// Any member other than the three listed throws a plain Exception from default.
        /// </summary>
        public static string GetWixString(WixAET_RemoveFolder_On_Enum val)
        {
            switch (val)
            {
                case WixAET_RemoveFolder_On_Enum.install:
                    return install;
                case WixAET_RemoveFolder_On_Enum.uninstall:
                    return uninstall;
                case WixAET_RemoveFolder_On_Enum.both:
                    return both;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Matching is case-sensitive: "uninstall" maps to uninstall, but "Uninstall" or null is
        /// unmatched and throws after the switch.
        /// </summary>
        public static WixAET_RemoveFolder_On_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "install":
                    return WixAET_RemoveFolder_On_Enum.install;
                case "uninstall":
                    return WixAET_RemoveFolder_On_Enum.uninstall;
                case "both":
                    return WixAET_RemoveFolder_On_Enum.both;
            }
            throw new Exception();
        }

        /// <summary>
        /// These values are kept equal to the literals in GetWixEnum.
        /// </summary>
        public static readonly string install = "install";
        public static readonly string uninstall = "uninstall";
        public static readonly string both = "both";
    }
}
