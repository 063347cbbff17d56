/*
 * Converts WixAET_Registry_Type_Enum's five members to and from their text, with "string" as the
 * default. It uses the same five texts as WixAET_RegistryValue_Type but a separate enum type, so
 * values of the two enums are not interchangeable through these methods.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_Registry_Type : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return _string; }
        }

        public WixAET_Registry_Type()
            : base()
        {}

        /// <summary>
        /// An unlisted member, for example one cast from an integer, throws a plain Exception
        /// rather than returning text.
        /// </summary>
        public static string GetWixString(WixAET_Registry_Type_Enum val)
        {
            switch (val)
            {
                case WixAET_Registry_Type_Enum._string:
                    return _string;
                case WixAET_Registry_Type_Enum._integer:
                    return _integer;
                case WixAET_Registry_Type_Enum.binary:
                    return binary;
                case WixAET_Registry_Type_Enum.expandable:
                    return expandable;
                case WixAET_Registry_Type_Enum.multiString:
                    return multiString;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// "integer" returns _integer. The underscored spelling "_integer", a capitalised
        /// "Integer", "" or null finds no label and throws.
        /// </summary>
        public static WixAET_Registry_Type_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "string":
                    return WixAET_Registry_Type_Enum._string;
                case "integer":
                    return WixAET_Registry_Type_Enum._integer;
                case "binary":
                    return WixAET_Registry_Type_Enum.binary;
                case "expandable":
                    return WixAET_Registry_Type_Enum.expandable;
                case "multiString":
                    return WixAET_Registry_Type_Enum.multiString;
            }
            throw new Exception();
        }

        /// <summary>
        /// The leading underscore exists only in the field names. The stored texts and GetWixEnum's
        /// literals must stay equal.
        /// </summary>
        public static readonly string _string = "string";
        public static readonly string _integer = "integer";
        public static readonly string binary = "binary";
        public static readonly string expandable = "expandable";
        public static readonly string multiString = "multiString";
    }
}
