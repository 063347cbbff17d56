/*
 * Converts the tcp and udp protocols between text and WixAET_FirewallException_Protocol_Enum, and
 * _DEFAULT_ returns tcp.
 */
namespace Jalsavik.Shape.WixBase
{
    using System;

    public class WixAET_FirewallException_Protocol : WixAEnumTypeBase
    {
        public static readonly String tcp = "tcp";
        public static readonly String udp = "udp";

        public override string _DEFAULT_
        {
            get { return tcp; }
        }

        /// <summary>
        /// Throws a plain Exception for any enum value other than the two listed.
        /// </summary>
        public static String GetWixString(WixAET_FirewallException_Protocol_Enum val)
        {
            switch (val)
            {
                case WixAET_FirewallException_Protocol_Enum.tcp: return "tcp";
                case WixAET_FirewallException_Protocol_Enum.udp: return "udp";
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Only lowercase "tcp" and "udp" parse; "TCP", empty or null throws, so callers reading
        /// outside text must expect the exception.
        /// </summary>
        public static WixAET_FirewallException_Protocol_Enum GetWixEnum(String val)
        {
            switch (val)
            {
                case "tcp": return WixAET_FirewallException_Protocol_Enum.tcp;
                case "udp": return WixAET_FirewallException_Protocol_Enum.udp;
                default: throw new Exception();
            }
        }
    }
}
