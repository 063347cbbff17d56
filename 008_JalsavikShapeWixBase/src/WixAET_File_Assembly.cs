/*
 * Maps assembly kinds between text and WixAET_File_Assembly_Enum, with _DEFAULT_ returning the
 * DOTnet field.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_File_Assembly : WixAEnumTypeBase
    {
        /// <summary>
        /// A C# identifier cannot contain a dot, so the text ".net" lives in a field and enum
        /// member named DOTnet.
        /// </summary>
        public static readonly String DOTnet = ".net";
        public static readonly String no = "no";
        public static readonly String win32 = "win32";

        public override string _DEFAULT_
        {
            get { return DOTnet; }
        }

        public static String GetWixString(WixAET_File_Assembly_Enum val)
        {
            switch (val)
            {
                case WixAET_File_Assembly_Enum.DOTnet: return ".net";
                case WixAET_File_Assembly_Enum.no: return "no";
                case WixAET_File_Assembly_Enum.win32: return "win32";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// The text ".net", with its leading dot, maps to DOTnet; "net", ".NET" or null throws
        /// Exception.
        /// </summary>
        public static WixAET_File_Assembly_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case ".net": return WixAET_File_Assembly_Enum.DOTnet;
                case "no": return WixAET_File_Assembly_Enum.no;
                case "win32": return WixAET_File_Assembly_Enum.win32;
                default: throw new Exception();
            }
        }
    }
}
