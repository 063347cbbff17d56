/*
 * Maps WixAET_ComPlusAssembly_Type_Enum values to and from the strings native and .net, with
 * native as the default.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ComPlusAssembly_Type : WixAEnumTypeBase
    {
        public static readonly string native = "native";
        /// <summary>
        /// The member DOTnet maps to the text ".net" in both directions, so the string form differs
        /// from the member name. GetWixEnum matches ".net", not "DOTnet".
        /// </summary>
        public static readonly string DOTnet = ".net";

        public override string _DEFAULT_ { get { return native; } }

        public static string GetWixString(WixAET_ComPlusAssembly_Type_Enum val)
        {
            switch (val)
            {
                case WixAET_ComPlusAssembly_Type_Enum.native: return native;
                case WixAET_ComPlusAssembly_Type_Enum.DOTnet: return DOTnet;
                default: throw new Exception();
            }
        }

        public static WixAET_ComPlusAssembly_Type_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "native": return WixAET_ComPlusAssembly_Type_Enum.native;
                case ".net": return WixAET_ComPlusAssembly_Type_Enum.DOTnet;
                default: throw new Exception();
            }
        }
    }
}
