/*
 * Defines the allowed string values of four enumerated attribute types, each as a class derived
 * from WixAEnumTypeBase. When an instance is created, the base constructor gathers every public
 * static string field of the class by reflection. Those fields become the set that Contains checks
 * and that WixAEnum<T>.SetString enforces. Each class names its default through _DEFAULT_, which
 * WixAEnum<T> forwards as its own default. The static GetWixString and GetWixEnum pairs translate
 * between these strings and the matching *_Enum values, and both throw a plain System.Exception
 * for anything they do not map.
 */
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Represents the WIX enum type CERTIFICATE_STORE_LOCATION
    /// </summary>
    /// <remarks>
    /// http://wix.sourceforge.net/manual-wix3/CERTIFICATE_STORE_LOCATION.htm
    /// </remarks>
    public class WixAET_Certificate_StoreLocation : WixAEnumTypeBase
    {
        /// <summary>
        /// Any public static string field added here becomes an accepted value, because the base
        /// constructor picks it up by reflection. For the value to round-trip, it must also be
        /// added to both switches below.
        /// </summary>
        public static readonly string currentUser = "currentUser";
        public static readonly string localMachine = "localMachine";

        /// <summary>
        /// WixAEnum&lt;T&gt;._DEFAULT_ forwards to this value.
        /// </summary>
        public override string _DEFAULT_ { get { return currentUser; } }

        /// <summary>
        /// Empty because the inherited constructor does the work. The static fields above are
        /// initialized before any instance exists, so the reflection pass reads "currentUser" and
        /// "localMachine" into the list used by Contains.
        /// </summary>
        public WixAET_Certificate_StoreLocation()
        {
        }

        /// <summary>
        /// Maps an enum value to the same text held in the fields above. The literals are repeated
        /// rather than read from the fields, so a changed value has to be edited in both places.
        /// </summary>
        public static string GetWixString(WixAET_Certificate_StoreLocation_Enum val)
        {
            switch (val)
            {
                case WixAET_Certificate_StoreLocation_Enum.currentUser: return "currentUser";
                case WixAET_Certificate_StoreLocation_Enum.localMachine: return "localMachine";
                // Reached for an enum value cast from an integer that matches no named member,
                // e.g. (WixAET_Certificate_StoreLocation_Enum)99.
                default: throw new System.Exception();
            }
        }

        public static WixAET_Certificate_StoreLocation_Enum GetWixEnum(string val)
        {
            // String switch matching is ordinal and case-sensitive, so "CurrentUser" or "
            // currentUser" falls through to the exception.
            switch (val)
            {
                case "currentUser": return WixAET_Certificate_StoreLocation_Enum.currentUser;
                case "localMachine": return WixAET_Certificate_StoreLocation_Enum.localMachine;
                default: throw new System.Exception();
            }
        }
    }

    /// <summary>
    /// Represents the WIX enum type CERTIFICATE_STORE_NAME
    /// </summary>
    /// <remarks>
    /// http://wix.sourceforge.net/manual-wix3/CERTIFICATE_STORE_NAME.htm
    /// </remarks>
    public class WixAET_Certificate_StoreName : WixAEnumTypeBase
    {
        /// <summary>
        /// Contains depends only on the text of these eight fields, not on their order.
        /// </summary>
        public static readonly string ca = "ca";
        public static readonly string my = "my";
        public static readonly string personal = "personal";
        public static readonly string request = "request";
        public static readonly string root = "root";
        public static readonly string otherPeople = "otherPeople";
        public static readonly string trustedPeople = "trustedPeople";
        public static readonly string trustedPublisher = "trustedPublisher";

        public override string _DEFAULT_ { get { return ca; } }

        public WixAET_Certificate_StoreName()
        {
        }

        public static string GetWixString(WixAET_Certificate_StoreName_Enum val)
        {
            switch (val)
            {
                case WixAET_Certificate_StoreName_Enum.ca: return "ca";
                case WixAET_Certificate_StoreName_Enum.my: return "my";
                case WixAET_Certificate_StoreName_Enum.personal: return "personal";
                case WixAET_Certificate_StoreName_Enum.request: return "request";
                case WixAET_Certificate_StoreName_Enum.root: return "root";
                case WixAET_Certificate_StoreName_Enum.otherPeople: return "otherPeople";
                case WixAET_Certificate_StoreName_Enum.trustedPeople: return "trustedPeople";
                case WixAET_Certificate_StoreName_Enum.trustedPublisher: return "trustedPublisher";
                default: throw new System.Exception();
            }
        }

        /// <summary>
        /// Inverse of GetWixString: for each of the eight listed strings s,
        /// GetWixString(GetWixEnum(s)) returns s unchanged.
        /// </summary>
        public static WixAET_Certificate_StoreName_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "ca": return WixAET_Certificate_StoreName_Enum.ca;
                case "my": return WixAET_Certificate_StoreName_Enum.my;
                case "personal": return WixAET_Certificate_StoreName_Enum.personal;
                case "request": return WixAET_Certificate_StoreName_Enum.request;
                case "root": return WixAET_Certificate_StoreName_Enum.root;
                case "otherPeople": return WixAET_Certificate_StoreName_Enum.otherPeople;
                case "trustedPeople": return WixAET_Certificate_StoreName_Enum.trustedPeople;
                case "trustedPublisher": return WixAET_Certificate_StoreName_Enum.trustedPublisher;
                default: throw new System.Exception();
            }
        }
    }

    /// <summary>
    /// Same pattern without a summary: the four string fields define what Contains accepts, and
    /// LocalServer is the default.
    /// </summary>
    public class WixAET_Class_Context : WixAEnumTypeBase
    {
        public static readonly string LocalServer = "LocalServer";
        public static readonly string LocalServer32 = "LocalServer32";
        public static readonly string InprocServer = "InprocServer";
        public static readonly string InprocServer32 = "InprocServer32";

        public override string _DEFAULT_ { get { return LocalServer; } }

        public WixAET_Class_Context()
        {
        }

        public static string GetWixString(WixAET_Class_Context_Enum val)
        {
            switch (val)
            {
                case WixAET_Class_Context_Enum.LocalServer: return "LocalServer";
                case WixAET_Class_Context_Enum.LocalServer32: return "LocalServer32";
                case WixAET_Class_Context_Enum.InprocServer: return "InprocServer";
                case WixAET_Class_Context_Enum.InprocServer32: return "InprocServer32";
                default: throw new System.Exception();
            }
        }

        /// <summary>
        /// "LocalServer32" is matched as a whole string, so it never resolves to LocalServer; a
        /// prefix or trailing text such as "LocalServer3" throws.
        /// </summary>
        public static WixAET_Class_Context_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "LocalServer": return WixAET_Class_Context_Enum.LocalServer;
                case "LocalServer32": return WixAET_Class_Context_Enum.LocalServer32;
                case "InprocServer": return WixAET_Class_Context_Enum.InprocServer;
                case "InprocServer32": return WixAET_Class_Context_Enum.InprocServer32;
                default: throw new System.Exception();
            }
        }
    }

    public class WixAET_Class_ThreadingModel : WixAEnumTypeBase
    {
        public static readonly string apartment = "apartment";
        public static readonly string free = "free";
        public static readonly string both = "both";
        public static readonly string neutral = "neutral";
        public static readonly string single = "single";
        public static readonly string rental = "rental";

        /// <summary>
        /// "apartment" is one of the six fields, so the default is also a value that Contains
        /// accepts.
        /// </summary>
        public override string _DEFAULT_ { get { return apartment; } }

        public WixAET_Class_ThreadingModel()
        {
        }

        public static string GetWixString(WixAET_Class_ThreadingModel_Enum val)
        {
            switch (val)
            {
                case WixAET_Class_ThreadingModel_Enum.apartment: return "apartment";
                case WixAET_Class_ThreadingModel_Enum.free: return "free";
                case WixAET_Class_ThreadingModel_Enum.both: return "both";
                case WixAET_Class_ThreadingModel_Enum.neutral: return "neutral";
                case WixAET_Class_ThreadingModel_Enum.single: return "single";
                case WixAET_Class_ThreadingModel_Enum.rental: return "rental";
                default: throw new System.Exception();
            }
        }

        public static WixAET_Class_ThreadingModel_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "apartment": return WixAET_Class_ThreadingModel_Enum.apartment;
                case "free": return WixAET_Class_ThreadingModel_Enum.free;
                case "both": return WixAET_Class_ThreadingModel_Enum.both;
                case "neutral": return WixAET_Class_ThreadingModel_Enum.neutral;
                case "single": return WixAET_Class_ThreadingModel_Enum.single;
                case "rental": return WixAET_Class_ThreadingModel_Enum.rental;
                // A null val also ends here, because no case label matches null.
                default: throw new System.Exception();
            }
        }
    }
}
