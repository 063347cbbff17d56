/*
 * Maps the two script languages, jscript and vbscript, between text and
 * WixAET_CustomAction_Script_Enum, and _DEFAULT_ yields jscript.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_CustomAction_Script : WixAEnumTypeBase
    {
        public static readonly String jscript = "jscript";
        public static readonly String vbscript = "vbscript";

        public override string _DEFAULT_
        {
            get { return jscript; }
        }

        /// <summary>
        /// An unlisted enum value throws rather than returning a fallback.
        /// </summary>
        public static String GetWixString(WixAET_CustomAction_Script_Enum val)
        {
            switch (val)
            {
                case WixAET_CustomAction_Script_Enum.jscript: return "jscript";
                case WixAET_CustomAction_Script_Enum.vbscript: return "vbscript";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Only the exact lowercase words match, so "JScript" or null hits the default branch and
        /// throws a plain Exception; callers parsing outside input must catch it.
        /// </summary>
        public static WixAET_CustomAction_Script_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "jscript": return WixAET_CustomAction_Script_Enum.jscript;
                case "vbscript": return WixAET_CustomAction_Script_Enum.vbscript;
                default: throw new Exception();
            }
        }
    }
}
