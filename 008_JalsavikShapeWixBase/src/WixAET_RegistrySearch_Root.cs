/*
 * Translates the four WixAET_RegistrySearch_Root_Enum members to and from their abbreviated text
 * forms, with "HKCR" as the _DEFAULT_ value. Both directions throw a plain Exception on anything
 * unlisted.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_RegistrySearch_Root : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return HKCR; }
        }

        public WixAET_RegistrySearch_Root() : base()
        {

        }

        /// <summary>
        /// A value cast from an unlisted integer has no case here and lands on the throw in
        /// default.
        /// </summary>
        public static string GetWixString(WixAET_RegistrySearch_Root_Enum val)
        {
            switch (val)
            {
                case WixAET_RegistrySearch_Root_Enum.HKCR:
                    return HKCR;
                case WixAET_RegistrySearch_Root_Enum.HKCU:
                    return HKCU;
                case WixAET_RegistrySearch_Root_Enum.HKLM:
                    return HKLM;
                case WixAET_RegistrySearch_Root_Enum.HKU:
                    return HKU;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Comparison is case-sensitive, so "hklm" or " HKLM" with a leading space is rejected.
        /// Null also matches no label and throws.
        /// </summary>
        public static WixAET_RegistrySearch_Root_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "HKCR":
                    return WixAET_RegistrySearch_Root_Enum.HKCR;
                case "HKCU":
                    return WixAET_RegistrySearch_Root_Enum.HKCU;
                case "HKLM":
                    return WixAET_RegistrySearch_Root_Enum.HKLM;
                case "HKU":
                    return WixAET_RegistrySearch_Root_Enum.HKU;
            }
            throw new Exception();
        }

        /// <summary>
        /// The fields and GetWixEnum's literals must stay identical for each root to convert back
        /// to the member it came from.
        /// </summary>
        public static readonly string HKCR = "HKCR";
        public static readonly string HKCU = "HKCU";
        public static readonly string HKLM = "HKLM";
        public static readonly string HKU = "HKU";
    }
}
