/*
 * Converts the advertise and install typical defaults between text and
 * WixAET_Feature_TypicalDefault_Enum, with _DEFAULT_ giving advertise.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_Feature_TypicalDefault : WixAEnumTypeBase
    {
        public static readonly String advertise = "advertise";
        public static readonly String install = "install";

        public override string _DEFAULT_
        {
            get { return advertise; }
        }

        /// <summary>
        /// Only the two listed members map; any other enum value, such as a cast integer, throws.
        /// </summary>
        public static String GetWixString(WixAET_Feature_TypicalDefault_Enum val)
        {
            switch (val)
            {
                case WixAET_Feature_TypicalDefault_Enum.advertise: return "advertise";
                case WixAET_Feature_TypicalDefault_Enum.install: return "install";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matches "advertise" or "install" exactly; anything else, including null, throws
        /// Exception.
        /// </summary>
        public static WixAET_Feature_TypicalDefault_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "advertise": return WixAET_Feature_TypicalDefault_Enum.advertise;
                case "install": return WixAET_Feature_TypicalDefault_Enum.install;
                default: throw new Exception();
            }
        }
    }
}
