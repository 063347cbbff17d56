/*
 * Maps the two WixAET_RemoveRegistryKey_Action_Enum members to and from "removeOnInstall" and
 * "removeOnUninstall", defaulting to "removeOnInstall". Anything else throws a plain Exception in
 * both directions.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_RemoveRegistryKey_Action : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return removeOnInstall; }
        }

        public WixAET_RemoveRegistryKey_Action()
            : base()
        {}

        /// <summary>
        /// Only two cases exist, so any other value of the enum type, such as one cast from an
        /// integer, throws.
        /// </summary>
        public static string GetWixString(WixAET_RemoveRegistryKey_Action_Enum val)
        {
            switch (val)
            {
                case WixAET_RemoveRegistryKey_Action_Enum.removeOnInstall:
                    return removeOnInstall;
                case WixAET_RemoveRegistryKey_Action_Enum.removeOnUninstall:
                    return removeOnUninstall;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// The two texts differ only after "removeOn", and matching is exact, so "removeoninstall"
        /// or null is rejected.
        /// </summary>
        public static WixAET_RemoveRegistryKey_Action_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "removeOnInstall":
                    return WixAET_RemoveRegistryKey_Action_Enum.removeOnInstall;
                case "removeOnUninstall":
                    return WixAET_RemoveRegistryKey_Action_Enum.removeOnUninstall;
            }
            throw new Exception();
        }

        public static readonly string removeOnInstall = "removeOnInstall";
        public static readonly string removeOnUninstall = "removeOnUninstall";
    }
}
