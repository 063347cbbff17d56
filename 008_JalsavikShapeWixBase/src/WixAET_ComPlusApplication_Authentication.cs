/*
 * Pairs each WixAET_ComPlusApplication_Authentication_Enum value with its string form through
 * static readonly fields and two switches, one per direction. The default is the text default,
 * held in the field _default. Unlisted input in either direction throws System.Exception.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ComPlusApplication_Authentication : WixAEnumTypeBase
    {
        /// <summary>
        /// The fields _default and _integrity hold text without the underscore, so the string
        /// written out is default or integrity, and GetWixEnum matches those bare words.
        /// </summary>
        public static readonly string _default = "default";
        public static readonly string none = "none";
        public static readonly string connect = "connect";
        public static readonly string call = "call";
        public static readonly string packet = "packet";
        public static readonly string _integrity = "integrity";
        public static readonly string privacy = "privacy";

        public override string _DEFAULT_ { get { return _default; } }

        public static string GetWixString(WixAET_ComPlusApplication_Authentication_Enum val) 
        {
            switch (val)
            {
                case WixAET_ComPlusApplication_Authentication_Enum._default: return _default;
                case WixAET_ComPlusApplication_Authentication_Enum.none: return none;
                case WixAET_ComPlusApplication_Authentication_Enum.connect: return connect;
                case WixAET_ComPlusApplication_Authentication_Enum.call: return call;
                case WixAET_ComPlusApplication_Authentication_Enum.packet: return packet;
                case WixAET_ComPlusApplication_Authentication_Enum._integrity: return _integrity;
                case WixAET_ComPlusApplication_Authentication_Enum.privacy: return privacy;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// The literal "default" is an ordinary case label here, distinct from the default:
        /// fallback below, which catches every other string, null included, and throws.
        /// </summary>
        public static WixAET_ComPlusApplication_Authentication_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "default": return WixAET_ComPlusApplication_Authentication_Enum._default;
                case "none": return WixAET_ComPlusApplication_Authentication_Enum.none;
                case "connect": return WixAET_ComPlusApplication_Authentication_Enum.connect;
                case "call": return WixAET_ComPlusApplication_Authentication_Enum.call;
                case "packet": return WixAET_ComPlusApplication_Authentication_Enum.packet;
                case "integrity": return WixAET_ComPlusApplication_Authentication_Enum._integrity;
                case "privacy": return WixAET_ComPlusApplication_Authentication_Enum.privacy;
                default: throw new Exception();
            }
        }
    }
}
