/*
 * Converts WixAET_ServiceControl_Stop_Enum members to and from their text, with "install" as
 * _DEFAULT_. It uses the same three texts as the start and remove converters but its own enum
 * type, and any unlisted input throws a plain Exception.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ServiceControl_Stop : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return install; }
        }

        public WixAET_ServiceControl_Stop()
            : base()
        {}

        /// <summary>
        /// An enum value outside the three cases reaches default and throws.
        /// </summary>
        public static string GetWixString(WixAET_ServiceControl_Stop_Enum val)
        {
            switch (val)
            {
                case WixAET_ServiceControl_Stop_Enum.install:
                    return install;
                case WixAET_ServiceControl_Stop_Enum.uninstall:
                    return uninstall;
                case WixAET_ServiceControl_Stop_Enum.both:
                    return both;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// The match is case-sensitive and exact. Null and "" fall through to the throw.
        /// </summary>
        public static WixAET_ServiceControl_Stop_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "install":
                    return WixAET_ServiceControl_Stop_Enum.install;
                case "uninstall":
                    return WixAET_ServiceControl_Stop_Enum.uninstall;
                case "both":
                    return WixAET_ServiceControl_Stop_Enum.both;
            }
            throw new Exception();
        }
        
        /// <summary>
        /// These must agree with GetWixEnum's literals for a lossless round trip.
        /// </summary>
        public static readonly string install = "install";
        public static readonly string uninstall = "uninstall";
        public static readonly string both = "both";
    }
}
