/*
 * Maps WixAET_ServiceInstall_ErrorControl_Enum's ignore, normal and critical members to and from
 * their text, defaulting to "ignore". Unknown input throws a plain Exception in both directions.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ServiceInstall_ErrorControl : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return ignore; }
        }

        public WixAET_ServiceInstall_ErrorControl()
            : base()
        {}

        /// <summary>
        /// A value cast from an integer that is none of the three members throws from default.
        /// </summary>
        public static string GetWixString(WixAET_ServiceInstall_ErrorControl_Enum val)
        {
            switch (val)
            {
                case WixAET_ServiceInstall_ErrorControl_Enum.ignore:
                    return ignore;
                case WixAET_ServiceInstall_ErrorControl_Enum.normal:
                    return normal;
                case WixAET_ServiceInstall_ErrorControl_Enum.critical:
                    return critical;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Only exact lowercase text matches: "critical" yields critical, while "Critical", "" or
        /// null drops to the throw.
        /// </summary>
        public static WixAET_ServiceInstall_ErrorControl_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "ignore":
                    return WixAET_ServiceInstall_ErrorControl_Enum.ignore;
                case "normal":
                    return WixAET_ServiceInstall_ErrorControl_Enum.normal;
                case "critical":
                    return WixAET_ServiceInstall_ErrorControl_Enum.critical;
            }
            throw new Exception();
        }

        /// <summary>
        /// These texts are repeated as literals in GetWixEnum and must stay equal to them.
        /// </summary>
        public static readonly string ignore = "ignore";
        public static readonly string normal = "normal";
        public static readonly string critical = "critical";
    }
}
