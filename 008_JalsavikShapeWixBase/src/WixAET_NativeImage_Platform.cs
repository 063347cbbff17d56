/*
 * Maps the 32bit, 64bit and all platforms between text and WixAET_NativeImage_Platform_Enum, with
 * _DEFAULT_ returning the _32bit field.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_NativeImage_Platform : WixAEnumTypeBase
    {
        /// <summary>
        /// C# identifiers cannot start with a digit, so these fields and the matching enum members
        /// carry a leading underscore while their text does not.
        /// </summary>
        public static readonly String _32bit = "32bit";
        public static readonly String _64bit = "64bit";
        public static readonly String all = "all";

        public override string _DEFAULT_
        {
            get { return _32bit; }
        }

        public static String GetWixString(WixAET_NativeImage_Platform_Enum val)
        {
            switch (val)
            {
                case WixAET_NativeImage_Platform_Enum._32bit: return "32bit";
                case WixAET_NativeImage_Platform_Enum._64bit: return "64bit";
                case WixAET_NativeImage_Platform_Enum.all: return "all";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// "64bit" yields _64bit, while "_64bit", "64Bit" or null throws Exception.
        /// </summary>
        public static WixAET_NativeImage_Platform_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "32bit": return WixAET_NativeImage_Platform_Enum._32bit;
                case "64bit": return WixAET_NativeImage_Platform_Enum._64bit;
                case "all": return WixAET_NativeImage_Platform_Enum.all;
                default: throw new Exception();
            }
        }
    }
}
