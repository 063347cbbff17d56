/*
 * Converts WixAET_ComPlusComponent_TxIsolationLevel_Enum values to and from five strings, any,
 * readUnCommitted, readCommitted, repeatableRead and serializable, with any as the default. Both
 * directions go through a switch, and anything unlisted throws System.Exception.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ComPlusComponent_TxIsolationLevel : WixAEnumTypeBase
    {
        public static readonly string any = "any";
        /// <summary>
        /// The text keeps the capital C in readUnCommitted, and GetWixEnum matches it exactly, so
        /// "readUncommitted" throws.
        /// </summary>
        public static readonly string readUnCommitted = "readUnCommitted";
        public static readonly string readCommitted = "readCommitted";
        public static readonly string repeatableRead = "repeatableRead";
        public static readonly string serializable = "serializable";

        public override string _DEFAULT_ { get { return any; } }

        public static string GetWixString(WixAET_ComPlusComponent_TxIsolationLevel_Enum val)
        {
            switch (val)
            {
                case WixAET_ComPlusComponent_TxIsolationLevel_Enum.any: return any;
                case WixAET_ComPlusComponent_TxIsolationLevel_Enum.readUnCommitted: return readUnCommitted;
                case WixAET_ComPlusComponent_TxIsolationLevel_Enum.readCommitted: return readCommitted;
                case WixAET_ComPlusComponent_TxIsolationLevel_Enum.repeatableRead: return repeatableRead;
                case WixAET_ComPlusComponent_TxIsolationLevel_Enum.serializable: return serializable;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// The literals must match the field values above for a value to survive GetWixString
        /// followed by GetWixEnum. Null and empty text reach the default case and throw.
        /// </summary>
        public static WixAET_ComPlusComponent_TxIsolationLevel_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "any": return WixAET_ComPlusComponent_TxIsolationLevel_Enum.any;
                case "readUnCommitted": return WixAET_ComPlusComponent_TxIsolationLevel_Enum.readUnCommitted;
                case "readCommitted": return WixAET_ComPlusComponent_TxIsolationLevel_Enum.readCommitted;
                case "repeatableRead": return WixAET_ComPlusComponent_TxIsolationLevel_Enum.repeatableRead;
                case "serializable": return WixAET_ComPlusComponent_TxIsolationLevel_Enum.serializable;
                default: throw new Exception();
            }
        }
    }
}
