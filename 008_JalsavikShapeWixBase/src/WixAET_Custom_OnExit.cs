/*
 * Converts exit outcomes (success, cancel, error, suspend) between text and
 * WixAET_Custom_OnExit_Enum. The static fields hold the text, the two switches translate each way,
 * and _DEFAULT_ reports success.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_Custom_OnExit : WixAEnumTypeBase
    {
        public static readonly String success = "success";
        public static readonly String cancel = "cancel";
        public static readonly String error = "error";
        public static readonly String suspend = "suspend";

        public override string _DEFAULT_
        {
            get { return success; }
        }

        /// <summary>
        /// Each listed member returns the same text as its static field; for example, suspend gives
        /// "suspend". Anything else throws Exception.
        /// </summary>
        public static String GetWixString(WixAET_Custom_OnExit_Enum val)
        {
            switch (val)
            {
                case WixAET_Custom_OnExit_Enum.success: return "success";
                case WixAET_Custom_OnExit_Enum.cancel: return "cancel";
                case WixAET_Custom_OnExit_Enum.error: return "error";
                case WixAET_Custom_OnExit_Enum.suspend: return "suspend";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Inverse of GetWixString for the four words; unmatched text, including null, throws.
        /// </summary>
        public static WixAET_Custom_OnExit_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "success": return WixAET_Custom_OnExit_Enum.success;
                case "cancel": return WixAET_Custom_OnExit_Enum.cancel;
                case "error": return WixAET_Custom_OnExit_Enum.error;
                case "suspend": return WixAET_Custom_OnExit_Enum.suspend;
                default: throw new Exception();
            }
        }
    }
}
