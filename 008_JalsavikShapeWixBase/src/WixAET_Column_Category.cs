/*
 * Maps column categories between their string form and WixAET_Column_Category_Enum values, in both
 * directions. Each category's text is held once as a public static readonly field. GetWixString
 * returns that field for an enum value, and GetWixEnum parses the text back to the enum. The two
 * switches are kept in step by hand, so each of the 26 listed categories comes back unchanged when
 * passed through GetWixString and then GetWixEnum. Neither method holds state, so they can be
 * called in any order.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_Column_Category : WixAEnumTypeBase
    {
        /// <summary>
        /// Each field's value is spelled the same as the field name and is the exact text that
        /// GetWixEnum matches. The fields are static readonly rather than const, so other
        /// assemblies read the value at run time instead of compiling it in.
        /// </summary>
        public static readonly string Text = "Text";
        public static readonly string UpperCase = "UpperCase";
        public static readonly string LowerCase = "LowerCase";
        public static readonly string Integer = "Integer";
        public static readonly string DoubleInteger = "DoubleInteger";
        public static readonly string TimeDate = "TimeDate";
        public static readonly string Identifier = "Identifier";
        public static readonly string Property = "Property";
        public static readonly string Filename = "Filename";
        public static readonly string WildCardFilename = "WildCardFilename";
        public static readonly string Path = "Path";
        public static readonly string Paths = "Paths";
        public static readonly string AnyPath = "AnyPath";
        public static readonly string DefaultDir = "DefaultDir";
        public static readonly string RegPath = "RegPath";
        public static readonly string Formatted = "Formatted";
        public static readonly string FormattedSddl = "FormattedSddl";
        public static readonly string Template = "Template";
        public static readonly string Condition = "Condition";
        /// <summary>
        /// Inside this class the simple name Guid refers to this string field, not System.Guid,
        /// even though System is imported. The same holds for Version on the next line.
        /// </summary>
        public static readonly string Guid = "Guid";
        public static readonly string Version = "Version";
        public static readonly string Language = "Language";
        public static readonly string Binary = "Binary";
        public static readonly string CustomSource = "CustomSource";
        public static readonly string Cabinet = "Cabinet";
        public static readonly string Shortcut = "Shortcut";

        /// <summary>
        /// Overrides the base class member to return Text, the first of the listed categories.
        /// </summary>
        public override string _DEFAULT_ { get { return Text; } }


        /// <summary>
        /// Converts an enum value to its text by returning the matching static field, so the result
        /// is that field's string. For example, Integer gives "Integer".
        /// </summary>
        public static string GetWixString(WixAET_Column_Category_Enum val)
        {
            switch (val)
            {
                case WixAET_Column_Category_Enum.Text: return Text;
                case WixAET_Column_Category_Enum.UpperCase: return UpperCase;
                case WixAET_Column_Category_Enum.LowerCase: return LowerCase;
                case WixAET_Column_Category_Enum.Integer: return Integer;
                case WixAET_Column_Category_Enum.DoubleInteger: return DoubleInteger;
                case WixAET_Column_Category_Enum.TimeDate: return TimeDate;
                case WixAET_Column_Category_Enum.Identifier: return Identifier;
                case WixAET_Column_Category_Enum.Property: return Property;
                case WixAET_Column_Category_Enum.Filename: return Filename;
                case WixAET_Column_Category_Enum.WildCardFilename: return WildCardFilename;
                case WixAET_Column_Category_Enum.Path: return Path;
                case WixAET_Column_Category_Enum.Paths: return Paths;
                case WixAET_Column_Category_Enum.AnyPath: return AnyPath;
                case WixAET_Column_Category_Enum.DefaultDir: return DefaultDir;
                case WixAET_Column_Category_Enum.RegPath: return RegPath;
                case WixAET_Column_Category_Enum.Formatted: return Formatted;
                case WixAET_Column_Category_Enum.FormattedSddl: return FormattedSddl;
                case WixAET_Column_Category_Enum.Template: return Template;
                case WixAET_Column_Category_Enum.Condition: return Condition;
                case WixAET_Column_Category_Enum.Guid: return Guid;
                case WixAET_Column_Category_Enum.Version: return Version;
                case WixAET_Column_Category_Enum.Language: return Language;
                case WixAET_Column_Category_Enum.Binary: return Binary;
                case WixAET_Column_Category_Enum.CustomSource: return CustomSource;
                case WixAET_Column_Category_Enum.Cabinet: return Cabinet;
                case WixAET_Column_Category_Enum.Shortcut: return Shortcut;
                // An enum value outside the 26 cases, such as one cast from an unlisted integer,
                // throws a plain System.Exception that names neither the value nor the type. A new
                // enum member needs a case here as well.
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Parses text back to an enum value by exact, case-sensitive comparison against string
        /// literals rather than the fields above. Changing a field's text without changing its
        /// literal here breaks the round trip. For example, "text" or " Text" does not match
        /// "Text".
        /// </summary>
        public static WixAET_Column_Category_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "Text": return WixAET_Column_Category_Enum.Text;
                case "UpperCase": return WixAET_Column_Category_Enum.UpperCase;
                case "LowerCase": return WixAET_Column_Category_Enum.LowerCase;
                case "Integer": return WixAET_Column_Category_Enum.Integer;
                case "DoubleInteger": return WixAET_Column_Category_Enum.DoubleInteger;
                case "TimeDate": return WixAET_Column_Category_Enum.TimeDate;
                case "Identifier": return WixAET_Column_Category_Enum.Identifier;
                case "Property": return WixAET_Column_Category_Enum.Property;
                case "Filename": return WixAET_Column_Category_Enum.Filename;
                case "WildCardFilename": return WixAET_Column_Category_Enum.WildCardFilename;
                case "Path": return WixAET_Column_Category_Enum.Path;
                case "Paths": return WixAET_Column_Category_Enum.Paths;
                case "AnyPath": return WixAET_Column_Category_Enum.AnyPath;
                case "DefaultDir": return WixAET_Column_Category_Enum.DefaultDir;
                case "RegPath": return WixAET_Column_Category_Enum.RegPath;
                case "Formatted": return WixAET_Column_Category_Enum.Formatted;
                case "FormattedSddl": return WixAET_Column_Category_Enum.FormattedSddl;
                case "Template": return WixAET_Column_Category_Enum.Template;
                case "Condition": return WixAET_Column_Category_Enum.Condition;
                case "Guid": return WixAET_Column_Category_Enum.Guid;
                case "Version": return WixAET_Column_Category_Enum.Version;
                case "Language": return WixAET_Column_Category_Enum.Language;
                case "Binary": return WixAET_Column_Category_Enum.Binary;
                case "CustomSource": return WixAET_Column_Category_Enum.CustomSource;
                case "Cabinet": return WixAET_Column_Category_Enum.Cabinet;
                case "Shortcut": return WixAET_Column_Category_Enum.Shortcut;
                // Unknown text, an empty string and null all fall through to here and throw
                // System.Exception, so callers that accept free input must catch it or check the
                // text first.
                default: throw new Exception();
            }
        }

    }
}
