/*
 * Maps WixAET_ComPlusApplication_ImpersonationLevel_Enum values to and from four strings,
 * anonymous, identify, impersonate and delegate, with anonymous as the default. Unlisted input in
 * either direction throws System.Exception.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixAET_ComPlusApplication_ImpersonationLevel : WixAEnumTypeBase
    {
        public static readonly string anonymous = "anonymous";
        public static readonly string identify = "identify";
        public static readonly string impersonate = "impersonate";
        /// <summary>
        /// The field _delegate holds the text delegate without the underscore, and that bare text
        /// is what GetWixString returns and GetWixEnum accepts.
        /// </summary>
        public static readonly string _delegate = "delegate";

        public override string _DEFAULT_ { get { return anonymous; } }

        public static string GetWixString(WixAET_ComPlusApplication_ImpersonationLevel_Enum val)
        {
            switch (val)
            {
                case WixAET_ComPlusApplication_ImpersonationLevel_Enum.anonymous: return anonymous;
                case WixAET_ComPlusApplication_ImpersonationLevel_Enum.identify: return identify;
                case WixAET_ComPlusApplication_ImpersonationLevel_Enum.impersonate: return impersonate;
                case WixAET_ComPlusApplication_ImpersonationLevel_Enum._delegate: return _delegate;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// The literals here must stay equal to the field values above. Null or differently cased
        /// text throws System.Exception.
        /// </summary>
        public static WixAET_ComPlusApplication_ImpersonationLevel_Enum GetWixEnum(string val)
        {
            switch (val)
            {
                case "anonymous": return WixAET_ComPlusApplication_ImpersonationLevel_Enum.anonymous;
                case "identify": return WixAET_ComPlusApplication_ImpersonationLevel_Enum.identify;
                case "impersonate": return WixAET_ComPlusApplication_ImpersonationLevel_Enum.impersonate;
                case "delegate": return WixAET_ComPlusApplication_ImpersonationLevel_Enum._delegate;
                default: throw new Exception();
            }
        }
    }
}
