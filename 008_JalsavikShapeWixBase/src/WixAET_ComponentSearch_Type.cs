/*
 * Maps WixAET_ComponentSearch_Type_Enum values to and from the strings directory and file, with
 * directory as the default.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ComponentSearch_Type : WixAEnumTypeBase
    {
        public static readonly string directory = "directory";
        public static readonly string file = "file";

        public override string _DEFAULT_ { get { return directory; } }

        public static string GetWixString(WixAET_ComponentSearch_Type_Enum val)
        {
            switch (val)
            {
                case WixAET_ComponentSearch_Type_Enum.directory: return directory;
                case WixAET_ComponentSearch_Type_Enum.file: return file;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Only the exact lowercase "directory" or "file" parse. Any other text, null included,
        /// throws System.Exception.
        /// </summary>
        public static WixAET_ComponentSearch_Type_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "directory": return WixAET_ComponentSearch_Type_Enum.directory;
                case "file": return WixAET_ComponentSearch_Type_Enum.file;
                default: throw new Exception();
            }
        }
    }
}
