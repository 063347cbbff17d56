/*
 * Maps WixAET_RemoveFile_On_Enum's install, uninstall and both members to and from their text,
 * defaulting to "install". Unlisted input throws a plain Exception in either direction.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_RemoveFile_On : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return install; }
        }

        public WixAET_RemoveFile_On()
            : base()
        {}

        /// <summary>
        /// An enum value outside the three cases reaches default and throws.
        /// </summary>
        public static string GetWixString(WixAET_RemoveFile_On_Enum val)
        {
            switch (val)
            {
                case WixAET_RemoveFile_On_Enum.install:
                    return install;
                case WixAET_RemoveFile_On_Enum.uninstall:
                    return uninstall;
                case WixAET_RemoveFile_On_Enum.both:
                    return both;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Only exact lowercase text matches. "Both", an empty string or null falls out of the
        /// switch into the throw.
        /// </summary>
        public static WixAET_RemoveFile_On_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "install":
                    return WixAET_RemoveFile_On_Enum.install;
                case "uninstall":
                    return WixAET_RemoveFile_On_Enum.uninstall;
                case "both":
                    return WixAET_RemoveFile_On_Enum.both;
            }
            throw new Exception();
        }

        /// <summary>
        /// These must match GetWixEnum's case labels so that each member survives a text round
        /// trip.
        /// </summary>
        public static readonly string install = "install";
        public static readonly string uninstall = "uninstall";
        public static readonly string both = "both";
    }
}
