/*
 * Converts custom-action execution settings between text and WixAET_CustomAction_Execute_Enum. The
 * seven static fields carry the same text that GetWixString returns, GetWixEnum parses that text
 * back, and the overriding _DEFAULT_ reports the commit value. For each listed member,
 * GetWixEnum(GetWixString(x)) gives back x.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_CustomAction_Execute : WixAEnumTypeBase
    {
        public static readonly String commit = "commit";
        public static readonly String deferred = "deferred";
        public static readonly String firstSequence = "firstSequence";
        public static readonly String immediate = "immediate";
        public static readonly String oncePerProcess = "oncePerProcess";
        public static readonly String rollback = "rollback";
        public static readonly String secondSequence = "secondSequence";

        /// <summary>
        /// Returns the commit field, so the default follows that field's text rather than a
        /// repeated literal.
        /// </summary>
        public override string _DEFAULT_
        {
            get { return commit; }
        }

        /// <summary>
        /// Any enum value outside the seven listed members, such as one made by casting an unlisted
        /// integer, reaches the default branch and throws a plain Exception.
        /// </summary>
        public static String GetWixString(WixAET_CustomAction_Execute_Enum val)
        {
            switch (val)
            {
                case WixAET_CustomAction_Execute_Enum.commit: return "commit";
                case WixAET_CustomAction_Execute_Enum.deferred: return "deferred";
                case WixAET_CustomAction_Execute_Enum.firstSequence: return "firstSequence";
                case WixAET_CustomAction_Execute_Enum.immediate: return "immediate";
                case WixAET_CustomAction_Execute_Enum.oncePerProcess: return "oncePerProcess";
                case WixAET_CustomAction_Execute_Enum.rollback: return "rollback";
                case WixAET_CustomAction_Execute_Enum.secondSequence: return "secondSequence";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "Deferred" or " deferred" throws, and a null
        /// string also falls to the default branch and throws.
        /// </summary>
        public static WixAET_CustomAction_Execute_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "commit": return WixAET_CustomAction_Execute_Enum.commit;
                case "deferred": return WixAET_CustomAction_Execute_Enum.deferred;
                case "firstSequence": return WixAET_CustomAction_Execute_Enum.firstSequence;
                case "immediate": return WixAET_CustomAction_Execute_Enum.immediate;
                case "oncePerProcess": return WixAET_CustomAction_Execute_Enum.oncePerProcess;
                case "rollback": return WixAET_CustomAction_Execute_Enum.rollback;
                case "secondSequence": return WixAET_CustomAction_Execute_Enum.secondSequence;
                default: throw new Exception();
            }
        }
    }
}
