/*
 * Converts priorities 0 to 3 between their text and WixAET_NativeImage_Priority_Enum, and
 * _DEFAULT_ returns the _0 field.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_NativeImage_Priority : WixAEnumTypeBase
    {
        /// <summary>
        /// The names get a leading underscore because a C# identifier cannot begin with a digit;
        /// the stored text is the bare digit.
        /// </summary>
        public static readonly String _0 = "0";
        public static readonly String _1 = "1";
        public static readonly String _2 = "2";
        public static readonly String _3 = "3";

        public override string _DEFAULT_
        {
            get { return _0; }
        }

        /// <summary>
        /// The text comes from each case, not from the enum's numeric value, so converting the
        /// member _2 gives "2" whatever integer the enum assigns it.
        /// </summary>
        public static String GetWixString(WixAET_NativeImage_Priority_Enum val)
        {
            switch (val)
            {
                case WixAET_NativeImage_Priority_Enum._0: return "0";
                case WixAET_NativeImage_Priority_Enum._1: return "1";
                case WixAET_NativeImage_Priority_Enum._2: return "2";
                case WixAET_NativeImage_Priority_Enum._3: return "3";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// "3" gives _3, while "4", " 3" or null throws Exception.
        /// </summary>
        public static WixAET_NativeImage_Priority_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "0": return WixAET_NativeImage_Priority_Enum._0;
                case "1": return WixAET_NativeImage_Priority_Enum._1;
                case "2": return WixAET_NativeImage_Priority_Enum._2;
                case "3": return WixAET_NativeImage_Priority_Enum._3;
                default: throw new Exception();
            }
        }
    }
}
