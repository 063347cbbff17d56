/*
 * Maps WixAET_Shortcut_Show_Enum's normal, minimized and maximized members to and from their text,
 * with "normal" as the default. Unlisted input throws a plain Exception in both directions.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_Shortcut_Show : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return normal; }
        }

        public WixAET_Shortcut_Show()
            : base()
        {}

        /// <summary>
        /// A cast value that is none of the three members throws from default.
        /// </summary>
        public static string GetWixString(WixAET_Shortcut_Show_Enum val)
        {
            switch (val)
            {
                case WixAET_Shortcut_Show_Enum.normal:
                    return normal;
                case WixAET_Shortcut_Show_Enum.minimized:
                    return minimized;
                case WixAET_Shortcut_Show_Enum.maximized:
                    return maximized;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Matching is case-sensitive: "minimized" succeeds, while "Minimized", "" or null falls to
        /// the throw.
        /// </summary>
        public static WixAET_Shortcut_Show_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "normal":
                    return WixAET_Shortcut_Show_Enum.normal;
                case "minimized":
                    return WixAET_Shortcut_Show_Enum.minimized;
                case "maximized":
                    return WixAET_Shortcut_Show_Enum.maximized;
            }
            throw new Exception();
        }

        /// <summary>
        /// GetWixEnum repeats these as literals, so a change to one text needs the same change to
        /// its case label.
        /// </summary>
        public static readonly string normal = "normal";
        public static readonly string minimized = "minimized";
        public static readonly string maximized = "maximized";
    }
}
