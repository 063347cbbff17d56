/*
 * Converts the five WixAET_ServiceInstall_Start_Enum members to and from their text, returning
 * "auto" from _DEFAULT_. GetWixString reads the fields below while GetWixEnum compares literals,
 * and every unlisted input throws a plain Exception.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ServiceInstall_Start : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return auto; }
        }

        public WixAET_ServiceInstall_Start()
            : base()
        {}

        /// <summary>
        /// Any other enum value, such as an integer cast to the enum type, reaches default and
        /// throws instead of producing text.
        /// </summary>
        public static string GetWixString(WixAET_ServiceInstall_Start_Enum val)
        {
            switch (val)
            {
                case WixAET_ServiceInstall_Start_Enum.auto:
                    return auto;
                case WixAET_ServiceInstall_Start_Enum.demand:
                    return demand;
                case WixAET_ServiceInstall_Start_Enum.disabled:
                    return disabled;
                case WixAET_ServiceInstall_Start_Enum.boot:
                    return boot;
                case WixAET_ServiceInstall_Start_Enum.system:
                    return system;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "demand" yields demand. "Demand", " auto" with a
        /// space, "" or null falls through to the throw.
        /// </summary>
        public static WixAET_ServiceInstall_Start_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "auto":
                    return WixAET_ServiceInstall_Start_Enum.auto;
                case "demand":
                    return WixAET_ServiceInstall_Start_Enum.demand;
                case "disabled":
                    return WixAET_ServiceInstall_Start_Enum.disabled;
                case "boot":
                    return WixAET_ServiceInstall_Start_Enum.boot;
                case "system":
                    return WixAET_ServiceInstall_Start_Enum.system;
            }
            throw new Exception();
        }

        /// <summary>
        /// Changing one text here without its case label in GetWixEnum would make that member fail
        /// to convert back.
        /// </summary>
        public static readonly string auto = "auto";
        public static readonly string demand = "demand";
        public static readonly string disabled = "disabled";
        public static readonly string boot = "boot";
        public static readonly string system = "system";
    }
}
