/*
 * Maps compression levels (high, low, medium, mszip, none) between text and
 * WixAET_Media_CompressionLevel_Enum. The static fields hold the text, GetWixString and GetWixEnum
 * convert each way, and _DEFAULT_ returns high.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_Media_CompressionLevel : WixAEnumTypeBase
    {
        public static readonly String high = "high";
        public static readonly String low = "low";
        public static readonly String medium = "medium";
        public static readonly String mszip = "mszip";
        public static readonly String none = "none";

        public override string _DEFAULT_
        {
            get { return high; }
        }

        /// <summary>
        /// Each of the five members returns its lowercase word; for example, mszip gives "mszip".
        /// An unlisted enum value throws Exception rather than falling back to _DEFAULT_.
        /// </summary>
        public static String GetWixString(WixAET_Media_CompressionLevel_Enum val)
        {
            switch (val)
            {
                case WixAET_Media_CompressionLevel_Enum.high: return "high";
                case WixAET_Media_CompressionLevel_Enum.low: return "low";
                case WixAET_Media_CompressionLevel_Enum.medium: return "medium";
                case WixAET_Media_CompressionLevel_Enum.mszip: return "mszip";
                case WixAET_Media_CompressionLevel_Enum.none: return "none";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "none" yields none, while "None", "MSZIP", empty
        /// or null throws Exception.
        /// </summary>
        public static WixAET_Media_CompressionLevel_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "high": return WixAET_Media_CompressionLevel_Enum.high;
                case "low": return WixAET_Media_CompressionLevel_Enum.low;
                case "medium": return WixAET_Media_CompressionLevel_Enum.medium;
                case "mszip": return WixAET_Media_CompressionLevel_Enum.mszip;
                case "none": return WixAET_Media_CompressionLevel_Enum.none;
                default: throw new Exception();
            }
        }
    }
}
