/*
 * Models the WebDirProperties element of the WiX IIS extension: a flat set of directory settings
 * with no child elements. Most attributes are yes/no flags held as WixAYesNo, a few are free
 * strings, and CacheControlMaxAge is the single integer. Every attribute declared in this class is
 * Optional. As in the sibling element classes, each public property reads or writes the Value of
 * its WixAttribute field, and the constructor places the element in the IIS extension schema
 * namespace.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    public class WixWebDirProperties : WixElementWithIdBase<WixAString>
    {
        #region Attributes

        /// <summary>
        /// Fields are declared in alphabetical order of their XML names, from AccessSSL through
        /// Write; the five AccessSSL fields are independent flags, and nothing in this class ties
        /// one to another.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaAccessSSL = new WixAttribute<WixAYesNo>("AccessSSL", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaAccessSSL128 = new WixAttribute<WixAYesNo>("AccessSSL128", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaAccessSSLMapCert = new WixAttribute<WixAYesNo>("AccessSSLMapCert", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaAccessSSLNegotiateCert = new WixAttribute<WixAYesNo>("AccessSSLNegotiateCert", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaAccessSSLRequireCert = new WixAttribute<WixAYesNo>("AccessSSLRequireCert", WixAttributeNecessity.Optional);
        /// <summary>
        /// AnonymousAccess is a yes/no flag and AnonymousUser a separate string attribute; the
        /// class keeps no link between them, so either can be set without the other.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaAnonymousAccess = new WixAttribute<WixAYesNo>("AnonymousAccess", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaAnonymousUser = new WixAttribute<WixAString>("AnonymousUser", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaAspDetailedError = new WixAttribute<WixAYesNo>("AspDetailedError", WixAttributeNecessity.Optional);
        /// <summary>
        /// AuthenticationProviders is stored as one plain string, so any list of providers inside
        /// it is not split or checked by this class.
        /// </summary>
        protected WixAttribute<WixAString> _wixaAuthenticationProviders = new WixAttribute<WixAString>("AuthenticationProviders", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaBasicAuthentication = new WixAttribute<WixAYesNo>("BasicAuthentication", WixAttributeNecessity.Optional);
        /// <summary>
        /// CacheControlCustom is a string and CacheControlMaxAge an integer; they sit in separate
        /// fields and either may be set alone.
        /// </summary>
        protected WixAttribute<WixAString> _wixaCacheControlCustom = new WixAttribute<WixAString>("CacheControlCustom", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaCacheControlMaxAge = new WixAttribute<WixAInt>("CacheControlMaxAge", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaClearCustomError = new WixAttribute<WixAYesNo>("ClearCustomError", WixAttributeNecessity.Optional);
        /// <summary>
        /// DefaultDocuments is a single string; any separators inside it are not parsed by this
        /// class.
        /// </summary>
        protected WixAttribute<WixAString> _wixaDefaultDocuments = new WixAttribute<WixAString>("DefaultDocuments", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaDigestAuthentication = new WixAttribute<WixAYesNo>("DigestAuthentication", WixAttributeNecessity.Optional);
        /// <summary>
        /// Execute, Read, Script and Write are separate yes/no flags, spread through the
        /// alphabetical list rather than grouped together.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaExecute = new WixAttribute<WixAYesNo>("Execute", WixAttributeNecessity.Optional);
        /// <summary>
        /// HttpExpires is held as a string, not a number or date, so its format is left entirely to
        /// whoever sets it.
        /// </summary>
        protected WixAttribute<WixAString> _wixaHttpExpires = new WixAttribute<WixAString>("HttpExpires", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaIIsControlledPassword = new WixAttribute<WixAYesNo>("IIsControlledPassword", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaIndex = new WixAttribute<WixAYesNo>("Index", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaLogVisits = new WixAttribute<WixAYesNo>("LogVisits", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaPassportAuthentication = new WixAttribute<WixAYesNo>("PassportAuthentication", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaRead = new WixAttribute<WixAYesNo>("Read", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaScript = new WixAttribute<WixAYesNo>("Script", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaWindowsAuthentication = new WixAttribute<WixAYesNo>("WindowsAuthentication", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaWrite = new WixAttribute<WixAYesNo>("Write", WixAttributeNecessity.Optional);

        /// <summary>
        /// Properties follow the same alphabetical order as the fields, with the forwarded AId
        /// placed among them under I, between AHttpExpires and AIIsControlledPassword.
        /// </summary>
        public WixAYesNo AAccessSSL 
        { 
            get { return _wixaAccessSSL.Value; }
            set { _wixaAccessSSL.Value = value; }
        }
        public WixAYesNo AAccessSSL128 
        { 
            get { return _wixaAccessSSL128.Value; }
            set { _wixaAccessSSL128.Value = value; }
        }
        public WixAYesNo AAccessSSLMapCert 
        { 
            get { return _wixaAccessSSLMapCert.Value; }
            set { _wixaAccessSSLMapCert.Value = value; }
        }
        public WixAYesNo AAccessSSLNegotiateCert 
        { 
            get { return _wixaAccessSSLNegotiateCert.Value; }
            set { _wixaAccessSSLNegotiateCert.Value = value; }
        }
        public WixAYesNo AAccessSSLRequireCert 
        { 
            get { return _wixaAccessSSLRequireCert.Value; }
            set { _wixaAccessSSLRequireCert.Value = value; }
        }
        public WixAYesNo AAnonymousAccess 
        {
            get { return _wixaAnonymousAccess.Value; }
            set { _wixaAnonymousAccess.Value = value; }
        }
        public WixAString AAnonymousUser 
        { 
            get { return _wixaAnonymousUser.Value; }
            set { _wixaAnonymousUser.Value = value; }
        }
        public WixAYesNo AAspDetailedError 
        { 
            get { return _wixaAspDetailedError.Value; }
            set { _wixaAspDetailedError.Value = value; }
        }
        public WixAString AAuthenticationProviders 
        { 
            get { return _wixaAuthenticationProviders.Value; }
            set { _wixaAuthenticationProviders.Value = value; }
        }
        public WixAYesNo ABasicAuthentication 
        {
            get { return _wixaBasicAuthentication.Value; }
            set { _wixaBasicAuthentication.Value = value; }
        }
        public WixAString ACacheControlCustom 
        { 
            get { return _wixaCacheControlCustom.Value; }
            set { _wixaCacheControlCustom.Value = value; }
        }
        /// <summary>
        /// The only integer-typed property in this class; all the others are WixAYesNo or
        /// WixAString.
        /// </summary>
        public WixAInt ACacheControlMaxAge 
        { 
            get { return _wixaCacheControlMaxAge.Value; }
            set { _wixaCacheControlMaxAge.Value = value; }
        }
        public WixAYesNo AClearCustomError 
        { 
            get { return _wixaClearCustomError.Value; }
            set { _wixaClearCustomError.Value = value; }
        }
        public WixAString ADefaultDocuments 
        {
            get { return _wixaDefaultDocuments.Value; }
            set { _wixaDefaultDocuments.Value = value; }
        }
        public WixAYesNo ADigestAuthentication 
        { 
            get { return _wixaDigestAuthentication.Value; }
            set { _wixaDigestAuthentication.Value = value; }
        }
        public WixAYesNo AExecute 
        { 
            get { return _wixaExecute.Value; }
            set { _wixaExecute.Value = value; }
        }
        public WixAString AHttpExpires 
        {
            get { return _wixaHttpExpires.Value; }
            set { _wixaHttpExpires.Value = value; }
        }
        /// <summary>
        /// Hides the inherited AId with a WixAString-typed member that forwards get and set to
        /// base.AId, so the Id stays stored in the base class.
        /// </summary>
        public new WixAString AId
        { 
            get { return base.AId; } 
            set { base.AId = value; } 
        }
        public WixAYesNo AIIsControlledPassword 
        { 
            get { return _wixaIIsControlledPassword.Value; }
            set { _wixaIIsControlledPassword.Value = value; }
        }
        public WixAYesNo AIndex 
        { 
            get { return _wixaIndex.Value; }
            set { _wixaIndex.Value = value; }
        }
        public WixAYesNo ALogVisits 
        { 
            get { return _wixaLogVisits.Value; }
            set { _wixaLogVisits.Value = value; }
        }
        public WixAYesNo APassportAuthentication 
        { 
            get { return _wixaPassportAuthentication.Value; }
            set { _wixaPassportAuthentication.Value = value; }
        }
        public WixAYesNo ARead 
        { 
            get { return _wixaRead.Value; }
            set { _wixaRead.Value = value; }
        }
        public WixAYesNo AScript 
        { 
            get { return _wixaScript.Value; }
            set { _wixaScript.Value = value; }
        }
        public WixAYesNo AWindowsAuthentication 
        {
            get { return _wixaWindowsAuthentication.Value; }
            set { _wixaWindowsAuthentication.Value = value; }
        }
        public WixAYesNo AWrite 
        { 
            get { return _wixaWrite.Value; } 
            set { _wixaWrite.Value = value; } 
        }

        #endregion

        /// <summary>
        /// The namespace assignment runs after the base constructor has finished, so it overrides
        /// whatever the base left in _xmlNamespace.
        /// </summary>
        public WixWebDirProperties(WixElementBase wixParent) : base(wixParent, "WebDirProperties") 
        {
            _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }
        /// <summary>
        /// Returns an empty array, in line with this class declaring no child element fields; a new
        /// array is built on every read.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] {}; } }      
    }
}
