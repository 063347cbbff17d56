/*
 * Translates processor architectures (msil, x86, x64, ia64) between text and
 * WixAET_File_ProcessorArchitecture_Enum. The static fields hold the text, GetWixString and
 * GetWixEnum convert each way, and _DEFAULT_ gives msil.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_File_ProcessorArchitecture : WixAEnumTypeBase
    {
        public static readonly String msil = "msil";
        public static readonly String x86 = "x86";
        public static readonly String x64 = "x64";
        public static readonly String ia64 = "ia64";

        public override string _DEFAULT_
        {
            get { return msil; }
        }

        /// <summary>
        /// For each of the four members, the returned literal equals its static field; for example,
        /// x64 gives "x64". An unlisted value throws.
        /// </summary>
        public static String GetWixString(WixAET_File_ProcessorArchitecture_Enum val)
        {
            switch (val)
            {
                case WixAET_File_ProcessorArchitecture_Enum.msil: return "msil";
                case WixAET_File_ProcessorArchitecture_Enum.x86: return "x86";
                case WixAET_File_ProcessorArchitecture_Enum.x64: return "x64";
                case WixAET_File_ProcessorArchitecture_Enum.ia64: return "ia64";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching is case-sensitive: "X64" or "amd64" is not recognised and throws Exception, as
        /// does null.
        /// </summary>
        public static WixAET_File_ProcessorArchitecture_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "msil": return WixAET_File_ProcessorArchitecture_Enum.msil;
                case "x86": return WixAET_File_ProcessorArchitecture_Enum.x86;
                case "x64": return WixAET_File_ProcessorArchitecture_Enum.x64;
                case "ia64": return WixAET_File_ProcessorArchitecture_Enum.ia64;
                default: throw new Exception();
            }
        }
    }
}
