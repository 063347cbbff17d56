/*
 * Converts WixAET_Component_Location_Enum values to and from local, source and either, with local
 * as the default.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_Component_Location : WixAEnumTypeBase
    {
        public static readonly string local = "local";
        public static readonly string source = "source";
        public static readonly string either = "either";

        public override string _DEFAULT_ { get { return local; } }

        /// <summary>
        /// Returns the matching static field. Any other enum value throws System.Exception.
        /// </summary>
        public static string GetWixString(WixAET_Component_Location_Enum val)
        {
            switch (val)
            {
                case WixAET_Component_Location_Enum.local: return local;
                case WixAET_Component_Location_Enum.source: return source;
                case WixAET_Component_Location_Enum.either: return either;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "Local" or null throws rather than mapping.
        /// </summary>
        public static WixAET_Component_Location_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "local": return WixAET_Component_Location_Enum.local;
                case "source": return WixAET_Component_Location_Enum.source;
                case "either": return WixAET_Component_Location_Enum.either;
                default: throw new Exception();
            }
        }
    }
}
