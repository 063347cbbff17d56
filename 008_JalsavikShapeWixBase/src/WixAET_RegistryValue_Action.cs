/*
 * Maps WixAET_RegistryValue_Action_Enum's append, prepend and write members to and from their
 * text, with "append" returned by _DEFAULT_. Unknown values throw in both directions.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_RegistryValue_Action : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return append; }
        }

        public WixAET_RegistryValue_Action()
            : base()
        {}

        /// <summary>
        /// Any other enum value, such as one cast from an integer outside the listed members,
        /// throws a plain Exception.
        /// </summary>
        public static string GetWixString(WixAET_RegistryValue_Action_Enum val)
        {
            switch (val)
            {
                case WixAET_RegistryValue_Action_Enum.append:
                    return append;
                case WixAET_RegistryValue_Action_Enum.prepend:
                    return prepend;
                case WixAET_RegistryValue_Action_Enum.write:
                    return write;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// The lookup is exact and case-sensitive: "write" yields write, while "Write", an empty
        /// string or null pass through the switch and throw.
        /// </summary>
        public static WixAET_RegistryValue_Action_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "append":
                    return WixAET_RegistryValue_Action_Enum.append;
                case "prepend":
                    return WixAET_RegistryValue_Action_Enum.prepend;
                case "write":
                    return WixAET_RegistryValue_Action_Enum.write;
            }
            throw new Exception();
        }

        /// <summary>
        /// These texts are duplicated as literals in GetWixEnum, and the two must agree.
        /// </summary>
        public static readonly string append = "append";
        public static readonly string prepend = "prepend";
        public static readonly string write = "write";
    }
}
