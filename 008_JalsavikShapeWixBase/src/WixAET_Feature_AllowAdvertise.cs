/*
 * Translates the no, system and yes advertise settings between text and
 * WixAET_Feature_AllowAdvertise_Enum, with _DEFAULT_ reporting no.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_Feature_AllowAdvertise : WixAEnumTypeBase
    {
        public static readonly String no = "no";
        public static readonly String system = "system";
        public static readonly String yes = "yes";

        public override string _DEFAULT_
        {
            get { return no; }
        }

        /// <summary>
        /// Each case returns the same text as the like-named static field, so GetWixEnum on the
        /// result gives back the original member.
        /// </summary>
        public static String GetWixString(WixAET_Feature_AllowAdvertise_Enum val)
        {
            switch (val)
            {
                case WixAET_Feature_AllowAdvertise_Enum.no: return "no";
                case WixAET_Feature_AllowAdvertise_Enum.system: return "system";
                case WixAET_Feature_AllowAdvertise_Enum.yes: return "yes";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching is case-sensitive: "Yes" or "true" is not accepted and throws Exception, as
        /// does null.
        /// </summary>
        public static WixAET_Feature_AllowAdvertise_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "no": return WixAET_Feature_AllowAdvertise_Enum.no;
                case "system": return WixAET_Feature_AllowAdvertise_Enum.system;
                case "yes": return WixAET_Feature_AllowAdvertise_Enum.yes;
                default: throw new Exception();
            }
        }
    }
}
