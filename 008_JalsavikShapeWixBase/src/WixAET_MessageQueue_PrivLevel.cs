/*
 * Translates the none, optional and body PrivLevel values between text and
 * WixAET_MessageQueue_PrivLevel_Enum, with _DEFAULT_ giving none.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_MessageQueue_PrivLevel : WixAEnumTypeBase
    {
        public static readonly String none = "none";
        public static readonly String optional = "optional";
        public static readonly String body = "body";

        public override string _DEFAULT_
        {
            get { return none; }
        }

        /// <summary>
        /// Each listed member returns the same text as its static field; any other value throws
        /// Exception.
        /// </summary>
        public static String GetWixString(WixAET_MessageQueue_PrivLevel_Enum val)
        {
            switch (val)
            {
                case WixAET_MessageQueue_PrivLevel_Enum.none: return "none";
                case WixAET_MessageQueue_PrivLevel_Enum.optional: return "optional";
                case WixAET_MessageQueue_PrivLevel_Enum.body: return "body";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// "body" maps to body, but "Body", empty or null reaches the default branch and throws, so
        /// the caller must handle outside input.
        /// </summary>
        public static WixAET_MessageQueue_PrivLevel_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "none": return WixAET_MessageQueue_PrivLevel_Enum.none;
                case "optional": return WixAET_MessageQueue_PrivLevel_Enum.optional;
                case "body": return WixAET_MessageQueue_PrivLevel_Enum.body;
                default: throw new Exception();
            }
        }
    }
}
