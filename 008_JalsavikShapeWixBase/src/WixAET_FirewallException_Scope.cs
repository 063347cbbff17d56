/*
 * Maps the any and localSubnet scopes between text and WixAET_FirewallException_Scope_Enum, with
 * _DEFAULT_ giving any. The fields and both switches spell the same two words.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_FirewallException_Scope : WixAEnumTypeBase
    {
        public static readonly String any = "any";
        public static readonly String localSubnet = "localSubnet";

        public override string _DEFAULT_
        {
            get { return any; }
        }

        /// <summary>
        /// Each listed member returns its camel-cased text; any other enum value throws Exception.
        /// </summary>
        public static String GetWixString(WixAET_FirewallException_Scope_Enum val)
        {
            switch (val)
            {
                case WixAET_FirewallException_Scope_Enum.any: return "any";
                case WixAET_FirewallException_Scope_Enum.localSubnet: return "localSubnet";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching is exact, so "localsubnet" or "LocalSubnet" throws, as does null.
        /// </summary>
        public static WixAET_FirewallException_Scope_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "any": return WixAET_FirewallException_Scope_Enum.any;
                case "localSubnet": return WixAET_FirewallException_Scope_Enum.localSubnet;
                default: throw new Exception();
            }
        }
    }
}
