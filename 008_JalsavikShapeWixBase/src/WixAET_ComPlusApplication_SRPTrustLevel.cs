/*
 * Translates WixAET_ComPlusApplication_SRPTrustLevel_Enum values to and from the strings
 * disallowed and fullyTrusted, with disallowed as the default.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ComPlusApplication_SRPTrustLevel : WixAEnumTypeBase
    {
        public static readonly string disallowed = "disallowed";
        public static readonly string fullyTrusted = "fullyTrusted";

        public override string _DEFAULT_ { get { return disallowed; } }

        /// <summary>
        /// Any enum value other than the two listed throws System.Exception.
        /// </summary>
        public static string GetWixString(WixAET_ComPlusApplication_SRPTrustLevel_Enum val)
        {
            switch (val)
            {
                case WixAET_ComPlusApplication_SRPTrustLevel_Enum.disallowed: return disallowed;
                case WixAET_ComPlusApplication_SRPTrustLevel_Enum.fullyTrusted: return fullyTrusted;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Parsing is exact and case-sensitive, so "FullyTrusted" or null throw System.Exception
        /// instead of mapping.
        /// </summary>
        public static WixAET_ComPlusApplication_SRPTrustLevel_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "disallowed": return WixAET_ComPlusApplication_SRPTrustLevel_Enum.disallowed;
                case "fullyTrusted": return WixAET_ComPlusApplication_SRPTrustLevel_Enum.fullyTrusted;
                default: throw new Exception();
            }
        }
    }
}
