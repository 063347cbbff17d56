/*
 * Converts WixAET_ComPlusApplication_AuthenticationCapability_Enum values to and from the strings
 * none, secureReference, staticCloaking and dynamicCloaking. GetWixString returns the matching
 * static field and GetWixEnum matches literals. Each throws System.Exception outside those four
 * cases.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ComPlusApplication_AuthenticationCapability : WixAEnumTypeBase
    {
        public static readonly string none = "none";
        public static readonly string secureReference = "secureReference";
        public static readonly string staticCloaking = "staticCloaking";
        public static readonly string dynamicCloaking = "dynamicCloaking";

        /// <summary>
        /// The base class default member is overridden to return none.
        /// </summary>
        public override string _DEFAULT_ { get { return none; } }

        public static string GetWixString(WixAET_ComPlusApplication_AuthenticationCapability_Enum val)
        {
            switch (val)
            {
                case WixAET_ComPlusApplication_AuthenticationCapability_Enum.none: return none;
                case WixAET_ComPlusApplication_AuthenticationCapability_Enum.secureReference: return secureReference;
                case WixAET_ComPlusApplication_AuthenticationCapability_Enum.staticCloaking: return staticCloaking;
                case WixAET_ComPlusApplication_AuthenticationCapability_Enum.dynamicCloaking: return dynamicCloaking;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching is case-sensitive, so the camel case must be kept exactly. "SecureReference" or
        /// "secure reference" throws rather than mapping to secureReference.
        /// </summary>
        public static WixAET_ComPlusApplication_AuthenticationCapability_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "none": return WixAET_ComPlusApplication_AuthenticationCapability_Enum.none;
                case "secureReference": return WixAET_ComPlusApplication_AuthenticationCapability_Enum.secureReference;
                case "staticCloaking": return WixAET_ComPlusApplication_AuthenticationCapability_Enum.staticCloaking;
                case "dynamicCloaking": return WixAET_ComPlusApplication_AuthenticationCapability_Enum.dynamicCloaking;
                default: throw new Exception();
            }
        }
    }
}
