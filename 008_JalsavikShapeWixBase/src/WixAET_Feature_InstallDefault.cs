/*
 * Maps feature install defaults (followParent, local, source) between text and
 * WixAET_Feature_InstallDefault_Enum, and _DEFAULT_ returns followParent.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_Feature_InstallDefault : WixAEnumTypeBase
    {
        /// <summary>
        /// These readonly fields hold the same camel-cased text that both switches use, so a
        /// spelling change must be made in all three places.
        /// </summary>
        public static readonly String followParent = "followParent";
        public static readonly String local = "local";
        public static readonly String source = "source";

        public override string _DEFAULT_
        {
            get { return followParent; }
        }

        public static String GetWixString(WixAET_Feature_InstallDefault_Enum val)
        {
            switch (val)
            {
                case WixAET_Feature_InstallDefault_Enum.followParent: return "followParent";
                case WixAET_Feature_InstallDefault_Enum.local: return "local";
                case WixAET_Feature_InstallDefault_Enum.source: return "source";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching keeps case, so "followparent" throws; null and empty strings also reach the
        /// default branch and throw Exception.
        /// </summary>
        public static WixAET_Feature_InstallDefault_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "followParent": return WixAET_Feature_InstallDefault_Enum.followParent;
                case "local": return WixAET_Feature_InstallDefault_Enum.local;
                case "source": return WixAET_Feature_InstallDefault_Enum.source;
                default: throw new Exception();
            }
        }
    }
}
