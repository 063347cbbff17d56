/*
 * Converts WixAET_Package_Platform_Enum members to and from their exact text, with "x86" as the
 * default exposed through _DEFAULT_. GetWixString and GetWixEnum are inverses over the five listed
 * members.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_Package_Platform : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return x86; }
        }

        public WixAET_Package_Platform()
            : base()
        {}

        /// <summary>
        /// An enum value with no case, such as an integer cast to the enum type, reaches default
        /// and throws a plain Exception.
        /// </summary>
        public static string GetWixString(WixAET_Package_Platform_Enum val)
        {
            switch (val)
            {
                case WixAET_Package_Platform_Enum.x86:
                    return x86;
                case WixAET_Package_Platform_Enum.ia64:
                    return ia64;
                case WixAET_Package_Platform_Enum.x64:
                    return x64;
                case WixAET_Package_Platform_Enum._intel:
                    return _intel;
                case WixAET_Package_Platform_Enum._intel64:
                    return _intel64;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive. "intel" returns _intel, while "_intel", "X86", ""
        /// or null match no case and fall through to the throw.
        /// </summary>
        public static WixAET_Package_Platform_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "x86":
                    return WixAET_Package_Platform_Enum.x86;
                case "ia64":
                    return WixAET_Package_Platform_Enum.ia64;
                case "x64":
                    return WixAET_Package_Platform_Enum.x64;
                case "intel":
                    return WixAET_Package_Platform_Enum._intel;
                case "intel64":
                    return WixAET_Package_Platform_Enum._intel64;
            }
            throw new Exception();
        }

        /// <summary>
        /// Names with an underscore hold text without it. GetWixEnum compares against literals
        /// rather than these fields, so changing one text alone breaks the round trip.
        /// </summary>
        public static readonly string x86 = "x86";
        public static readonly string ia64 = "ia64";
        public static readonly string x64 = "x64";
        public static readonly string _intel = "intel";
        public static readonly string _intel64 = "intel64";
    }
}
