/*
 * Translates WixAET_SetProperty_Sequence_Enum members to and from the same three texts as
 * WixAET_SetDirectory_Sequence, defaulting to "both", but for a separate enum type. Unknown input
 * throws a plain Exception.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_SetProperty_Sequence : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return both; }
        }

        public WixAET_SetProperty_Sequence()
            : base()
        {}

        /// <summary>
        /// Values other than both, execute and ui reach default and throw.
        /// </summary>
        public static string GetWixString(WixAET_SetProperty_Sequence_Enum val)
        {
            switch (val)
            {
                case WixAET_SetProperty_Sequence_Enum.both:
                    return both;
                case WixAET_SetProperty_Sequence_Enum.execute:
                    return execute;
                case WixAET_SetProperty_Sequence_Enum.ui:
                    return ui;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// "execute" maps to execute. "Execute", "" or null drops to the throw.
        /// </summary>
        public static WixAET_SetProperty_Sequence_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "both":
                    return WixAET_SetProperty_Sequence_Enum.both;
                case "execute":
                    return WixAET_SetProperty_Sequence_Enum.execute;
                case "ui":
                    return WixAET_SetProperty_Sequence_Enum.ui;
            }
            throw new Exception();
        }

        /// <summary>
        /// These are kept equal to GetWixEnum's case labels for a lossless round trip.
        /// </summary>
        public static readonly string both = "both";
        public static readonly string execute = "execute";
        public static readonly string ui = "ui";
    }
}
