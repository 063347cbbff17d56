/*
 * Maps the machine and user registration kinds between text and
 * WixAET_ODBCDataSource_Registration_Enum, with _DEFAULT_ giving machine. Both switches and the
 * fields spell the same two words.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_ODBCDataSource_Registration : WixAEnumTypeBase
    {
        public static readonly String machine = "machine";
        public static readonly String user = "user";

        public override string _DEFAULT_
        {
            get { return machine; }
        }

        /// <summary>
        /// Throws Exception for any enum value other than machine or user.
        /// </summary>
        public static String GetWixString(WixAET_ODBCDataSource_Registration_Enum val)
        {
            switch (val)
            {
                case WixAET_ODBCDataSource_Registration_Enum.machine: return "machine";
                case WixAET_ODBCDataSource_Registration_Enum.user: return "user";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Case-sensitive inverse of GetWixString: "Machine", empty or null throws.
        /// </summary>
        public static WixAET_ODBCDataSource_Registration_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "machine": return WixAET_ODBCDataSource_Registration_Enum.machine;
                case "user": return WixAET_ODBCDataSource_Registration_Enum.user;
                default: throw new Exception();
            }
        }
    }
}
