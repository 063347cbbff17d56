/*
 * Converts WixAET_ComPlusApplication_Activation_Enum values to and from the strings inproc and
 * local, with inproc returned as the default.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ComPlusApplication_Activation : WixAEnumTypeBase
    {
        public static readonly string inproc = "inproc";
        public static readonly string local = "local";

        public override string _DEFAULT_ { get { return inproc; } }

        public static string GetWixString(WixAET_ComPlusApplication_Activation_Enum val)
        {
            switch (val)
            {
                case WixAET_ComPlusApplication_Activation_Enum.inproc: return inproc;
                case WixAET_ComPlusApplication_Activation_Enum.local: return local;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Only the exact lowercase texts "inproc" and "local" parse. Anything else, null included,
        /// throws System.Exception.
        /// </summary>
        public static WixAET_ComPlusApplication_Activation_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "inproc": return WixAET_ComPlusApplication_Activation_Enum.inproc;
                case "local": return WixAET_ComPlusApplication_Activation_Enum.local;
                default: throw new Exception();
            }
        }
    }
}
