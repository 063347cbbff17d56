/*
 * Maps the perMachine and perUser scopes between text and WixAET_Package_InstallScope_Enum, with
 * _DEFAULT_ giving perMachine.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_Package_InstallScope : WixAEnumTypeBase
    {
        public static readonly String perMachine = "perMachine";
        public static readonly String perUser = "perUser";

        public override string _DEFAULT_
        {
            get { return perMachine; }
        }

        /// <summary>
        /// Each member returns the camel-cased text held by its like-named field; any other value
        /// throws Exception.
        /// </summary>
        public static String GetWixString(WixAET_Package_InstallScope_Enum val)
        {
            switch (val)
            {
                case WixAET_Package_InstallScope_Enum.perMachine: return "perMachine";
                case WixAET_Package_InstallScope_Enum.perUser: return "perUser";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching keeps case, so "permachine" or "PerUser" throws, as does null.
        /// </summary>
        public static WixAET_Package_InstallScope_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "perMachine": return WixAET_Package_InstallScope_Enum.perMachine;
                case "perUser": return WixAET_Package_InstallScope_Enum.perUser;
                default: throw new Exception();
            }
        }
    }
}
