/*
 * Converts WixAET_ComPlusApplication_QCAuthenticateMsgs_Enum values to and from secureApps, off
 * and on, with secureApps as the default.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ComPlusApplication_QCAuthenticateMsgs : WixAEnumTypeBase
    {
        public static readonly string secureApps = "secureApps";
        public static readonly string off = "off";
        public static readonly string on = "on";

        public override string _DEFAULT_ { get { return secureApps; } }

        /// <summary>
        /// Each listed value returns its static field. Any other enum value throws
        /// System.Exception.
        /// </summary>
        public static string GetWixString(WixAET_ComPlusApplication_QCAuthenticateMsgs_Enum val)
        {
            switch (val)
            {
                case WixAET_ComPlusApplication_QCAuthenticateMsgs_Enum.secureApps: return secureApps;
                case WixAET_ComPlusApplication_QCAuthenticateMsgs_Enum.off: return off;
                case WixAET_ComPlusApplication_QCAuthenticateMsgs_Enum.on: return on;
                default: throw new Exception();
            }
        }
        /// <summary>
        /// Only the exact texts "secureApps", "off" and "on" parse. "On", "true" or null throw
        /// System.Exception.
        /// </summary>
        public static WixAET_ComPlusApplication_QCAuthenticateMsgs_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "secureApps": return WixAET_ComPlusApplication_QCAuthenticateMsgs_Enum.secureApps;
                case "off": return WixAET_ComPlusApplication_QCAuthenticateMsgs_Enum.off;
                case "on": return WixAET_ComPlusApplication_QCAuthenticateMsgs_Enum.on;
                default: throw new Exception();
            }
        }
    }
}
