/*
 * Maps WixAET_ServiceInstall_Type_Enum's four members to and from their camel-case text, with
 * "ownProcess" as the default. Converting a listed member to text and back returns it, and
 * anything unlisted throws a plain Exception.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ServiceInstall_Type : WixAEnumTypeBase
    {
        public override string _DEFAULT_
        {
            get { return ownProcess; }
        }

        public WixAET_ServiceInstall_Type()
            : base()
        {}

        /// <summary>
        /// An enum value with no case here, for example one cast from an integer, throws from
        /// default.
        /// </summary>
        public static string GetWixString(WixAET_ServiceInstall_Type_Enum val)
        {
            switch (val)
            {
                case WixAET_ServiceInstall_Type_Enum.ownProcess:
                    return ownProcess;
                case WixAET_ServiceInstall_Type_Enum.shareProcess:
                    return shareProcess;
                case WixAET_ServiceInstall_Type_Enum.kernelDriver:
                    return kernelDriver;
                case WixAET_ServiceInstall_Type_Enum.systemDriver:
                    return systemDriver;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Comparison respects case, so "kernelDriver" succeeds. "kerneldriver", "KernelDriver", ""
        /// or null reaches the throw.
        /// </summary>
        public static WixAET_ServiceInstall_Type_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "ownProcess":
                    return WixAET_ServiceInstall_Type_Enum.ownProcess;
                case "shareProcess":
                    return WixAET_ServiceInstall_Type_Enum.shareProcess;
                case "kernelDriver":
                    return WixAET_ServiceInstall_Type_Enum.kernelDriver;
                case "systemDriver":
                    return WixAET_ServiceInstall_Type_Enum.systemDriver;
            }
            throw new Exception();
        }

        /// <summary>
        /// These values are duplicated as literals in GetWixEnum, and both must stay in step.
        /// </summary>
        public static readonly string ownProcess = "ownProcess";
        public static readonly string shareProcess = "shareProcess";
        public static readonly string kernelDriver = "kernelDriver";
        public static readonly string systemDriver = "systemDriver";
    }
}
