/*
 * Converts WixAET_ComPlusComponent_Synchronization_Enum values to and from five strings, ignored,
 * none, supported, required and requiresNew, with ignored as the default. GetWixString returns the
 * static field for a value and GetWixEnum matches literals back. Each throws System.Exception on
 * anything unlisted.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ComPlusComponent_Synchronization : WixAEnumTypeBase
    {
        public static readonly string ignored = "ignored";
        public static readonly string none = "none";
        public static readonly string supported = "supported";
        /// <summary>
        /// required and requiresNew are separate values. GetWixEnum compares whole strings, so
        /// neither is taken as a prefix of the other.
        /// </summary>
        public static readonly string required = "required";
        public static readonly string requiresNew = "requiresNew";

        public override string _DEFAULT_ { get { return ignored; } }

        public static string GetWixString(WixAET_ComPlusComponent_Synchronization_Enum val)
        {
            switch (val)
            {
                case WixAET_ComPlusComponent_Synchronization_Enum.ignored: return ignored;
                case WixAET_ComPlusComponent_Synchronization_Enum.none: return none;
                case WixAET_ComPlusComponent_Synchronization_Enum.supported: return supported;
                case WixAET_ComPlusComponent_Synchronization_Enum.required: return required;
                case WixAET_ComPlusComponent_Synchronization_Enum.requiresNew: return requiresNew;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Case matters, so "RequiresNew" or null throw System.Exception.
        /// </summary>
        public static WixAET_ComPlusComponent_Synchronization_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "ignored": return WixAET_ComPlusComponent_Synchronization_Enum.ignored;
                case "none": return WixAET_ComPlusComponent_Synchronization_Enum.none;
                case "supported": return WixAET_ComPlusComponent_Synchronization_Enum.supported;
                case "required": return WixAET_ComPlusComponent_Synchronization_Enum.required;
                case "requiresNew": return WixAET_ComPlusComponent_Synchronization_Enum.requiresNew;
                default: throw new Exception();
            }
        }
    }
}
