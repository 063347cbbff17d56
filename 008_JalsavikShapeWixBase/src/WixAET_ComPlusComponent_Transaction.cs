/*
 * Maps WixAET_ComPlusComponent_Transaction_Enum values to and from ignored, none, supported,
 * required and requiresNew, with ignored as the default. These five strings are held here
 * separately from the identical ones in the synchronization converter, and the two classes do not
 * share them.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ComPlusComponent_Transaction : WixAEnumTypeBase
    {
        public static readonly string ignored = "ignored";
        public static readonly string none = "none";
        public static readonly string supported = "supported";
        public static readonly string required = "required";
        public static readonly string requiresNew = "requiresNew";

        public override string _DEFAULT_ { get { return ignored; } }

        /// <summary>
        /// Returns the static field for each listed value. An enum value outside the five cases
        /// throws System.Exception.
        /// </summary>
        public static string GetWixString(WixAET_ComPlusComponent_Transaction_Enum val)
        {
            switch (val)
            {
                case WixAET_ComPlusComponent_Transaction_Enum.ignored: return ignored;
                case WixAET_ComPlusComponent_Transaction_Enum.none: return none;
                case WixAET_ComPlusComponent_Transaction_Enum.supported: return supported;
                case WixAET_ComPlusComponent_Transaction_Enum.required: return required;
                case WixAET_ComPlusComponent_Transaction_Enum.requiresNew: return requiresNew;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching is whole-string and case-sensitive: "required" maps to required and
        /// "requiresNew" to requiresNew, while "Required" or null throw.
        /// </summary>
        public static WixAET_ComPlusComponent_Transaction_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "ignored": return WixAET_ComPlusComponent_Transaction_Enum.ignored;
                case "none": return WixAET_ComPlusComponent_Transaction_Enum.none;
                case "supported": return WixAET_ComPlusComponent_Transaction_Enum.supported;
                case "required": return WixAET_ComPlusComponent_Transaction_Enum.required;
                case "requiresNew": return WixAET_ComPlusComponent_Transaction_Enum.requiresNew;
                default: throw new Exception();
            }
        }
    }
}
