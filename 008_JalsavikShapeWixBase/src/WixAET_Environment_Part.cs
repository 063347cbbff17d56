/*
 * Maps the all, first and last parts between text and WixAET_Environment_Part_Enum, with all
 * returned by _DEFAULT_.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_Environment_Part : WixAEnumTypeBase
    {
        public static readonly String all = "all";
        public static readonly String first = "first";
        public static readonly String last = "last";

        public override string _DEFAULT_
        {
            get { return all; }
        }

        /// <summary>
        /// Returns the literal matching each member; an enum value outside the three listed throws
        /// Exception instead of falling back to the default.
        /// </summary>
        public static String GetWixString(WixAET_Environment_Part_Enum val)
        {
            switch (val)
            {
                case WixAET_Environment_Part_Enum.all: return "all";
                case WixAET_Environment_Part_Enum.first: return "first";
                case WixAET_Environment_Part_Enum.last: return "last";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// "first" yields first, while "First" or null reaches the default branch and throws.
        /// </summary>
        public static WixAET_Environment_Part_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "all": return WixAET_Environment_Part_Enum.all;
                case "first": return WixAET_Environment_Part_Enum.first;
                case "last": return WixAET_Environment_Part_Enum.last;
                default: throw new Exception();
            }
        }
    }
}
