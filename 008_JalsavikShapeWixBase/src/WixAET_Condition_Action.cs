/*
 * Maps WixAET_Condition_Action_Enum values to and from default, enable, disable, hide and show,
 * with default as the default. Unlisted input in either direction throws System.Exception.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_Condition_Action : WixAEnumTypeBase
    {
        /// <summary>
        /// The field _default holds the bare text default, which is what GetWixString returns and
        /// GetWixEnum accepts.
        /// </summary>
        public static readonly string _default = "default";
        public static readonly string enable = "enable";
        public static readonly string disable = "disable";
        public static readonly string hide = "hide";
        public static readonly string show = "show";

        public override string _DEFAULT_ { get { return _default; } }

        public static string GetWixString(WixAET_Condition_Action_Enum val)
        {
            switch (val)
            {
                case WixAET_Condition_Action_Enum._default: return _default;
                case WixAET_Condition_Action_Enum.enable: return enable;
                case WixAET_Condition_Action_Enum.disable: return disable;
                case WixAET_Condition_Action_Enum.hide: return hide;
                case WixAET_Condition_Action_Enum.show: return show;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// The case "default" is a string label, separate from the default: fallback that throws
        /// for every other text, null included.
        /// </summary>
        public static WixAET_Condition_Action_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "default": return WixAET_Condition_Action_Enum._default ;
                case "enable": return WixAET_Condition_Action_Enum.enable;
                case "disable": return WixAET_Condition_Action_Enum.disable;
                case "hide": return WixAET_Condition_Action_Enum.hide;
                case "show": return WixAET_Condition_Action_Enum.show;
                default: throw new Exception();
            }
        }
    }
}
