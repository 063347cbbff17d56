/*
 * Maps WixAET_Validate_ProductVersion_Enum's Major, Minor and Update members to and from their
 * capitalised text, with "Major" as the default. Unknown input throws a plain Exception both ways.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_Validate_ProductVersion : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return Major; }
        }

        public WixAET_Validate_ProductVersion()
            : base()
        {}

        /// <summary>
        /// A value that is none of the three members, for example one cast from an integer, throws
        /// from default.
        /// </summary>
        public static string GetWixString(WixAET_Validate_ProductVersion_Enum val)
        {
            switch (val)
            {
                case WixAET_Validate_ProductVersion_Enum.Major:
                    return Major;
                case WixAET_Validate_ProductVersion_Enum.Minor:
                    return Minor;
                case WixAET_Validate_ProductVersion_Enum.Update:
                    return Update;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// The labels are capitalised and matching is case-sensitive, so "major", "MAJOR", "" or
        /// null reaches the throw.
        /// </summary>
        public static WixAET_Validate_ProductVersion_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "Major":
                    return WixAET_Validate_ProductVersion_Enum.Major;
                case "Minor":
                    return WixAET_Validate_ProductVersion_Enum.Minor;
                case "Update":
                    return WixAET_Validate_ProductVersion_Enum.Update;
            }
            throw new Exception();
        }

        /// <summary>
        /// These must stay equal to the case labels in GetWixEnum.
        /// </summary>
        public static readonly string Major = "Major";
        public static readonly string Minor = "Minor";
        public static readonly string Update = "Update";
    }
}
