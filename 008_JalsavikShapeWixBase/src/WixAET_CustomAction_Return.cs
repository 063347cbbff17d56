/*
 * Translates custom-action return modes between text and WixAET_CustomAction_Return_Enum in both
 * directions, with _DEFAULT_ naming asyncNoWait. The four readonly fields and the literals in both
 * switches spell the same four words, so a new mode must be added to the fields, both switches and
 * the enum together.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_CustomAction_Return : WixAEnumTypeBase
    {
        public static readonly String asyncNoWait = "asyncNoWait";
        public static readonly String asyncWait = "asyncWait";
        public static readonly String check = "check";
        public static readonly String ignore = "ignore";

        public override string _DEFAULT_
        {
            get { return asyncNoWait; }
        }

        public static String GetWixString(WixAET_CustomAction_Return_Enum val)
        {
            switch (val)
            {
                case WixAET_CustomAction_Return_Enum.asyncNoWait: return "asyncNoWait";
                case WixAET_CustomAction_Return_Enum.asyncWait: return "asyncWait";
                case WixAET_CustomAction_Return_Enum.check: return "check";
                case WixAET_CustomAction_Return_Enum.ignore: return "ignore";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "check" gives the check member, while "Check", an
        /// empty string or null throws Exception.
        /// </summary>
        public static WixAET_CustomAction_Return_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "asyncNoWait": return WixAET_CustomAction_Return_Enum.asyncNoWait;
                case "asyncWait": return WixAET_CustomAction_Return_Enum.asyncWait;
                case "check": return WixAET_CustomAction_Return_Enum.check;
                case "ignore": return WixAET_CustomAction_Return_Enum.ignore;
                default: throw new Exception();
            }
        }
    }
}
