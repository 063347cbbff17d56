/*
 * Translates environment actions between text and WixAET_Environment_Action_Enum, with create as
 * the value _DEFAULT_ gives.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_Environment_Action : WixAEnumTypeBase
    {
        public static readonly String create = "create";
        /// <summary>
        /// The @ prefix marks a verbatim identifier, so these fields are named set and remove; the
        /// switches refer to the enum members without it.
        /// </summary>
        public static readonly String @set = "set"; 
        public static readonly String @remove = "remove";

        public override string _DEFAULT_
        {
            get { return create; }
        }

        public static String GetWixString(WixAET_Environment_Action_Enum val)
        {
            switch (val)
            {
                case WixAET_Environment_Action_Enum.create: return "create";
                case WixAET_Environment_Action_Enum.set: return "set";
                case WixAET_Environment_Action_Enum.remove: return "remove";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Matches create, set or remove exactly and case-sensitively; any other string, or null,
        /// throws Exception.
        /// </summary>
        public static WixAET_Environment_Action_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "create": return WixAET_Environment_Action_Enum.create;
                case "set": return WixAET_Environment_Action_Enum.set;
                case "remove": return WixAET_Environment_Action_Enum.remove;
                default: throw new Exception();
            }
        }
    }
}
