using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Misc = Jalsavik.Misc;
using System.Net;
using Jalsavik.Update.IyUpdateService;

namespace Jalsavik.Update
{
    /// <summary>
    /// Update Publisher is a utility class for publish updates
    /// </summary>
    public class UpdatePublisher
    {
        private UpdateCertificate _certificate; 
        private string _errorMessage;

        private string _productName;
        private Version _productVersion;
        private string _msiFile;
        private string _updateDescription;
        private string _downloadUrl;
        private string _commandLineArgs;
        private byte[] _hashData;
        private string _hash;
        private byte[] _signatureData;
        private string _signature;

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdatePublisher(): this(null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="certificate"></param>
        public UpdatePublisher(UpdateCertificate certificate)
        {
            _certificate = certificate;
        }

        /// <summary>
        /// Certificate used for signing (private & public key)
        /// </summary>
        public UpdateCertificate Certificate
        {
            get {return _certificate;}
            set {_certificate = value;}
        }

        /// <summary>
        /// Error message
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage;}
        }

        /// <summary>
        /// True if an error occured
        /// </summary>
        public bool HasError
        {
            // An empty message counts as no error, same as null.
            get { return _errorMessage != null && _errorMessage.Length > 0; }
        }

        /// <summary>
        /// Product name
        /// </summary>
        public string ProductName
        {
            get { return _productName;}
        }

        /// <summary>
        /// Product version
        /// </summary>
        public string ProductVersion
        {
            // Throws NullReferenceException until CreateUpdate has set a version.
            get { return _productVersion.ToString();}
        }

        /// <summary>
        /// Update description (shown to user)
        /// </summary>
        public string UpdateDescription
        {
            get { return _updateDescription; }
        }

        /// <summary>
        /// Download url when downloading product update
        /// </summary>
        public string DownloadUrl
        {
            get { return _downloadUrl; }
        }

        /// <summary>
        /// Command line for launching msiexec.exe with specific arguments
        /// </summary>
        public string CommandLineArgs
        {
            get { return _commandLineArgs; }
        }

        /// <summary>
        /// Hash of the update
        /// </summary>
        public string Hash
        {
            get {return _hash;}
        }

        /// <summary>
        /// Signature verifying the hash, product name, product version & download url
        /// </summary>
        public string Signature
        {
            get {return _signature; }
        }

        /// <summary>
        /// Validate and calculate hash and signature
        /// </summary>
        /// <param name="productName">product name</param>
        /// <param name="productVersion">product version</param>
        /// <param name="msiFile">msi file</param>
        /// <param name="updateDescription">update description</param>
        /// <param name="downloadUrl">dowload url</param>
        public void CreateUpdate(string productName, Version productVersion, string msiFile, string updateDescription, string downloadUrl, string commandLineArgs)
        {
            _productName = productName;
            _productVersion = productVersion;
            _msiFile = msiFile;
            _updateDescription = updateDescription;
            _downloadUrl = downloadUrl;
            _commandLineArgs = commandLineArgs;
            
            try 
            {
                // The whole installer is read into memory to hash it.
                byte[] data = File.ReadAllBytes(msiFile);
                _hashData = Misc.HashHelper.Hash(data);
                _hash = Convert.ToBase64String(_hashData);

                // This byte layout must stay identical to the one Updater._DownloadUpdate
                // rebuilds, or every client rejects the signature.
                List<byte> tmp = new List<byte>();
                tmp.AddRange(_hashData);
                tmp.AddRange(Encoding.Unicode.GetBytes(_productName));
                tmp.AddRange(Encoding.Unicode.GetBytes(_productVersion.ToString()));
                tmp.AddRange(Encoding.Unicode.GetBytes(_downloadUrl));
                tmp.AddRange(Encoding.Unicode.GetBytes(_commandLineArgs));
                // Needs a certificate with a private key; a null certificate or a public-only one
                // ends in the catch below as a Security error.
                _signatureData = _certificate.CreateSignature(tmp.ToArray());
                _signature = Convert.ToBase64String(_signatureData);

            }
            catch(Exception ex)
            {
                throw new UpdateException(UpdateExceptionReason.Security, "{0}: {1}", ex.GetType().Name, ex.Message);
            }
        }

        /// <summary>
        /// Publish update
        /// </summary>
        /// <param name="updateServiceUrl">url for update service</param>
        public void PublishUpdate(string updateServiceUrl, string password)
        {
            try
            {
                // Call webservice

                UpdateService webService = new UpdateService();
                webService.Proxy = WebRequest.DefaultWebProxy;
                webService.Url = updateServiceUrl;

                // The service hands out a challenge; sending only hash(challenge + password) keeps
                // the password itself off the wire.
                string authData = webService.PublishGetAuthenticationData();

                List<byte> tmp = new List<byte>(Convert.FromBase64String(authData));
                // The password is encoded as ASCII, so non-ASCII characters become '?' and the
                // hash must be computed the same way on the server.
                tmp.AddRange(Encoding.ASCII.GetBytes(password));
                byte[] data = Misc.HashHelper.Hash(tmp.ToArray());
                authData = Convert.ToBase64String(data);
                
                // The hash and signature sent are those from the last CreateUpdate; publishing
                // without calling it first sends nulls.
                bool b = webService.PublishUpdate(authData, _productName, _productVersion.ToString(), _downloadUrl, _updateDescription, _commandLineArgs, _hash, _signature);

                if(!b)
                {
                    // This exception is thrown inside the try and is caught again below, which
                    // rewraps it with the type name prefixed.
                    throw new UpdateException(UpdateExceptionReason.Webservice, "Publish update service failed with returning false.");
                }

            }
            catch (WebException ex)
            {
                throw new UpdateException(UpdateExceptionReason.Webservice, "WebException: {0}", ex.Message);
            }
            catch (Exception ex)
            {
                throw new UpdateException(UpdateExceptionReason.Webservice, "{0}: {1}", ex.GetType().Name, ex.Message);
            }
        }
    }
}
