/*
 * Maps the three WixAET_RegistryKey_Action_Enum members to and from their text, defaulting to
 * "create". Each member comes back unchanged after GetWixString and then GetWixEnum.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_RegistryKey_Action : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return create; }
        }

        public WixAET_RegistryKey_Action()
            : base()
        {}

        /// <summary>
        /// Members outside the three cases, for example a cast integer, throw a plain Exception
        /// instead of yielding text.
        /// </summary>
        public static string GetWixString(WixAET_RegistryKey_Action_Enum val)
        {
            switch (val)
            {
                case WixAET_RegistryKey_Action_Enum.create:
                    return create;
                case WixAET_RegistryKey_Action_Enum.createAndRemoveOnUninstall:
                    return createAndRemoveOnUninstall;
                case WixAET_RegistryKey_Action_Enum.none:
                    return none;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "createAndRemoveOnUninstall" succeeds.
        /// "Create", an empty string or null reaches the throw after the switch.
        /// </summary>
        public static WixAET_RegistryKey_Action_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "create":
                    return WixAET_RegistryKey_Action_Enum.create;
                case "createAndRemoveOnUninstall":
                    return WixAET_RegistryKey_Action_Enum.createAndRemoveOnUninstall;
                case "none":
                    return WixAET_RegistryKey_Action_Enum.none;
            }
            throw new Exception();
        }

        /// <summary>
        /// The case labels in GetWixEnum repeat these texts as literals, so a change here must be
        /// mirrored there.
        /// </summary>
        public static readonly string create = "create";
        public static readonly string createAndRemoveOnUninstall = "createAndRemoveOnUninstall";
        public static readonly string none = "none";
    }
}
