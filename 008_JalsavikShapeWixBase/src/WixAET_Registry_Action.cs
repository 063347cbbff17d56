/*
 * Translates the eight WixAET_Registry_Action_Enum members to and from their text forms, with
 * "append" as the default given by _DEFAULT_. GetWixString returns the field named like the
 * member, and GetWixEnum compares the input against literal copies of those texts. Input outside
 * the listed members throws a plain Exception in both directions, so callers never receive null or
 * a fallback value.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_Registry_Action : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return append; }
        }

        public WixAET_Registry_Action()
            : base()
        {}

        /// <summary>
        /// A value cast from an integer with no matching member reaches default and throws.
        /// </summary>
        public static string GetWixString(WixAET_Registry_Action_Enum val)
        {
            switch (val)
            {
                case WixAET_Registry_Action_Enum.append:
                    return append;
                case WixAET_Registry_Action_Enum.createKey:
                    return createKey;
                case WixAET_Registry_Action_Enum.createKeyAndRemoveKeyOnUninstall:
                    return createKeyAndRemoveKeyOnUninstall;
                case WixAET_Registry_Action_Enum.prepend:
                    return prepend;
                case WixAET_Registry_Action_Enum.remove:
                    return remove;
                case WixAET_Registry_Action_Enum.removeKeyOnInstall:
                    return removeKeyOnInstall;
                case WixAET_Registry_Action_Enum.removeKeyOnUninstall:
                    return removeKeyOnUninstall;
                case WixAET_Registry_Action_Enum.write:
                    return write;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Labels are exact and case-sensitive, so similar names stay distinct:
        /// "removeKeyOnInstall" and "removeKeyOnUninstall" map to different members.
        /// "RemoveKeyOnInstall", "" or null falls to default and throws.
        /// </summary>
        public static WixAET_Registry_Action_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "append":
                    return WixAET_Registry_Action_Enum.append;
                case "createKey":
                    return WixAET_Registry_Action_Enum.createKey;
                case "createKeyAndRemoveKeyOnUninstall":
                    return WixAET_Registry_Action_Enum.createKeyAndRemoveKeyOnUninstall;
                case "prepend":
                    return WixAET_Registry_Action_Enum.prepend;
                case "remove":
                    return WixAET_Registry_Action_Enum.remove;
                case "removeKeyOnInstall":
                    return WixAET_Registry_Action_Enum.removeKeyOnInstall;
                case "removeKeyOnUninstall":
                    return WixAET_Registry_Action_Enum.removeKeyOnUninstall;
                case "write":
                    return WixAET_Registry_Action_Enum.write;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Each text must equal its case label in GetWixEnum. If only one side changes, that action
        /// no longer converts back to its member.
        /// </summary>
        public static readonly string append = "append";
        public static readonly string createKey = "createKey";
        public static readonly string createKeyAndRemoveKeyOnUninstall = "createKeyAndRemoveKeyOnUninstall";
        public static readonly string prepend = "prepend";
        public static readonly string remove = "remove";
        public static readonly string removeKeyOnInstall = "removeKeyOnInstall";
        public static readonly string removeKeyOnUninstall = "removeKeyOnUninstall";
        public static readonly string write = "write";
    }
}
