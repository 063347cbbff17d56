/*
 * Converts WixAET_RegistrySearch_Type_Enum members to and from "directory", "file" and "raw",
 * defaulting to "directory". Unlisted input in either direction throws a plain Exception.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_RegistrySearch_Type : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return directory; }
        }

        public WixAET_RegistrySearch_Type() : base()
        {

        }

        /// <summary>
        /// Each case returns the matching static field below, so this output depends on those
        /// fields' values.
        /// </summary>
        public static string GetWixString(WixAET_RegistrySearch_Type_Enum val)
        {
            switch (val)
            {
                case WixAET_RegistrySearch_Type_Enum.directory:
                    return directory;
                case WixAET_RegistrySearch_Type_Enum.file:
                    return file;
                case WixAET_RegistrySearch_Type_Enum.raw:
                    return raw;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Only the three exact lowercase texts succeed. "File", "" or null drop out of the switch
        /// to the throw.
        /// </summary>
        public static WixAET_RegistrySearch_Type_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "directory":
                    return WixAET_RegistrySearch_Type_Enum.directory;
                case "file":
                    return WixAET_RegistrySearch_Type_Enum.file;
                case "raw":
                    return WixAET_RegistrySearch_Type_Enum.raw;
            }
            throw new Exception();
        }

        /// <summary>
        /// These fields are kept in step with the case labels of GetWixEnum so that converting a
        /// member to text and back loses nothing.
        /// </summary>
        public static readonly string directory = "directory";
        public static readonly string file = "file";
        public static readonly string raw = "raw";
    }
}
