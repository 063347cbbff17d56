/*
 * Translates WixAET_ComPlusApplication_AccessChecksLevel_Enum values to and from two strings,
 * applicationLevel and applicationComponentLevel, with applicationLevel as the default.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ComPlusApplication_AccessChecksLevel : WixAEnumTypeBase
    {
        public static readonly string applicationLevel = "applicationLevel";
        public static readonly string applicationComponentLevel = "applicationComponentLevel";

        public override string _DEFAULT_ { get { return applicationLevel; } }

        /// <summary>
        /// Returns the static field for the value. Any enum value other than the two listed throws
        /// System.Exception.
        /// </summary>
        public static string GetWixString(WixAET_ComPlusApplication_AccessChecksLevel_Enum val)
        {
            switch (val)
            {
                case WixAET_ComPlusApplication_AccessChecksLevel_Enum.applicationLevel: return applicationLevel;
                case WixAET_ComPlusApplication_AccessChecksLevel_Enum.applicationComponentLevel: return applicationComponentLevel;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Comparison is case-sensitive, so "ApplicationLevel" with a capital A is rejected with
        /// System.Exception, as are null and empty text.
        /// </summary>
        public static WixAET_ComPlusApplication_AccessChecksLevel_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "applicationLevel": return WixAET_ComPlusApplication_AccessChecksLevel_Enum.applicationLevel;
                case "applicationComponentLevel": return WixAET_ComPlusApplication_AccessChecksLevel_Enum.applicationComponentLevel;
                default: throw new Exception();
            }
        }
    }
}
