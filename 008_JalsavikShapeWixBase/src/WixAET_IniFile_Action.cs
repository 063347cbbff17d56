/*
 * Translates the five ini-file actions between text and WixAET_IniFile_Action_Enum. The readonly
 * fields, the GetWixString cases and the GetWixEnum cases all spell the same camel-cased words, so
 * adding an action means updating the enum, the fields and both switches together. _DEFAULT_
 * returns addLine.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_IniFile_Action : WixAEnumTypeBase
    {
        public static readonly String addLine = "addLine";
        public static readonly String addTag = "addTag";
        public static readonly String createLine = "createLine";
        public static readonly String removeLine = "removeLine";
        public static readonly String removeTag = "removeTag";

        public override string _DEFAULT_
        {
            get { return addLine; }
        }

        /// <summary>
        /// For instance, removeTag returns "removeTag"; an enum value outside the five listed
        /// throws Exception.
        /// </summary>
        public static String GetWixString(WixAET_IniFile_Action_Enum val)
        {
            switch (val)
            {
                case WixAET_IniFile_Action_Enum.addLine: return "addLine";
                case WixAET_IniFile_Action_Enum.addTag: return "addTag";
                case WixAET_IniFile_Action_Enum.createLine: return "createLine";
                case WixAET_IniFile_Action_Enum.removeLine: return "removeLine";
                case WixAET_IniFile_Action_Enum.removeTag: return "removeTag";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matching keeps case, so "addline" or "AddLine" throws, and null reaches the default
        /// branch and throws too.
        /// </summary>
        public static WixAET_IniFile_Action_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "addLine": return WixAET_IniFile_Action_Enum.addLine;
                case "addTag": return WixAET_IniFile_Action_Enum.addTag;
                case "createLine": return WixAET_IniFile_Action_Enum.createLine;
                case "removeLine": return WixAET_IniFile_Action_Enum.removeLine;
                case "removeTag": return WixAET_IniFile_Action_Enum.removeTag;
                default: throw new Exception();
            }
        }
    }
}
