/*
 * Converts the four WixAET_Show_OnExit_Enum members to and from "success", "cancel", "error" and
 * "suspend", with "success" as _DEFAULT_. Any unlisted input throws a plain Exception in either
 * direction.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_Show_OnExit : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return success; }
        }

        public WixAET_Show_OnExit()
            : base()
        {}

        /// <summary>
        /// An enum value outside these four cases, such as a cast integer, reaches default and
        /// throws.
        /// </summary>
        public static string GetWixString(WixAET_Show_OnExit_Enum val)
        {
            switch (val)
            {
                case WixAET_Show_OnExit_Enum.success:
                    return success;
                case WixAET_Show_OnExit_Enum.cancel:
                    return cancel;
                case WixAET_Show_OnExit_Enum.error:
                    return error;
                case WixAET_Show_OnExit_Enum.suspend:
                    return suspend;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// The lookup is exact and case-sensitive: "suspend" returns suspend, while "Suspend", ""
        /// or null passes through the switch to the throw.
        /// </summary>
        public static WixAET_Show_OnExit_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "success":
                    return WixAET_Show_OnExit_Enum.success;
                case "cancel":
                    return WixAET_Show_OnExit_Enum.cancel;
                case "error":
                    return WixAET_Show_OnExit_Enum.error;
                case "suspend":
                    return WixAET_Show_OnExit_Enum.suspend;
            }
            throw new Exception();
        }

        /// <summary>
        /// The texts must match GetWixEnum's literals so that each member survives a round trip.
        /// </summary>
        public static readonly string success = "success";
        public static readonly string cancel = "cancel";
        public static readonly string error = "error";
        public static readonly string suspend = "suspend";
    }
}
