/*
 * Maps the directory, file and raw search kinds between text and WixAET_IniFileSearch_Type_Enum,
 * with _DEFAULT_ reporting directory.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_IniFileSearch_Type : WixAEnumTypeBase
    {
        public static readonly String directory = "directory";
        public static readonly String file = "file";
        public static readonly String raw = "raw";

        public override string _DEFAULT_
        {
            get { return directory; }
        }

        /// <summary>
        /// Returns the text matching the like-named static field for each of the three members;
        /// anything else throws.
        /// </summary>
        public static String GetWixString(WixAET_IniFileSearch_Type_Enum val)
        {
            switch (val)
            {
                case WixAET_IniFileSearch_Type_Enum.directory: return "directory";
                case WixAET_IniFileSearch_Type_Enum.file: return "file";
                case WixAET_IniFileSearch_Type_Enum.raw: return "raw";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Inverse of GetWixString: "raw" yields raw, while "Raw", empty or null throws Exception.
        /// </summary>
        public static WixAET_IniFileSearch_Type_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "directory": return WixAET_IniFileSearch_Type_Enum.directory;
                case "file": return WixAET_IniFileSearch_Type_Enum.file;
                case "raw": return WixAET_IniFileSearch_Type_Enum.raw;
                default: throw new Exception();
            }
        }
    }
}
