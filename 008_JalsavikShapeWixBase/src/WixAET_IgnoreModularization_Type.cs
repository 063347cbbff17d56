/*
 * Converts the Action, Property and Directory kinds between text and
 * WixAET_IgnoreModularization_Type_Enum, and _DEFAULT_ returns Action. Here the text starts with a
 * capital letter, and both switches keep that case.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_IgnoreModularization_Type : WixAEnumTypeBase
    {
        public static readonly String Action = "Action";
        public static readonly String Property = "Property";
        public static readonly String Directory = "Directory";

        public override string _DEFAULT_
        {
            get { return Action; }
        }

        /// <summary>
        /// An unlisted enum value throws rather than returning the default.
        /// </summary>
        public static String GetWixString(WixAET_IgnoreModularization_Type_Enum val)
        {
            switch (val)
            {
                case WixAET_IgnoreModularization_Type_Enum.Action: return "Action";
                case WixAET_IgnoreModularization_Type_Enum.Property: return "Property";
                case WixAET_IgnoreModularization_Type_Enum.Directory: return "Directory";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// "Action" maps to Action, while "action" throws because the switch compares
        /// case-sensitively; null also throws Exception.
        /// </summary>
        public static WixAET_IgnoreModularization_Type_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "Action": return WixAET_IgnoreModularization_Type_Enum.Action;
                case "Property": return WixAET_IgnoreModularization_Type_Enum.Property;
                case "Directory": return WixAET_IgnoreModularization_Type_Enum.Directory;
                default: throw new Exception();
            }
        }
    }
}
