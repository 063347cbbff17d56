using System;
using System.Security.Cryptography;
using System.IO;

namespace Jalsavik.Update
{
    /// <summary>
    /// Class used for certificates to be able to sign signature objects and later verify the signature objects
    /// </summary>
    public class UpdateCertificate
    {
        DSACryptoServiceProvider _dsa;

        /// <summary>
        /// Creates a new UpdateCertificate object containing both a public and a private key
        /// </summary>
        /// <returns>new certificate</returns>
        public static UpdateCertificate CreateNew()
        {
            // A new 1024-bit DSA pair holds the private key, so Save writes a signing key while
            // GetPublicKey exports only verification data.
            return new UpdateCertificate(new DSACryptoServiceProvider(1024));
        }

        /// <summary>
        /// Read UpdateCertificate from file
        /// </summary>
        /// <param name="fileName">file</param>
        /// <returns>certificate</returns>
        public static UpdateCertificate FromFile(string fileName)
        {
            try
            {
                byte[] data = File.ReadAllBytes(fileName);

                // The blob may carry a private key, giving a certificate that can sign; any read
                // or import failure returns null instead of throwing.
                DSACryptoServiceProvider dsa = new DSACryptoServiceProvider();
                dsa.ImportCspBlob(data);
                return new UpdateCertificate(dsa);
            }
            catch
            {
                return null;
            }
        }
                
        /// <summary>
        /// Create the UpdateCertificate from an existing PUBLIC certificate, that can only be used to validate
        /// </summary>
        /// <param name="publicKey">public key, base 64</param>
        /// <returns>certificate</returns>
        public static UpdateCertificate FromPublicKey(string publicKey)
        {
            try
            {
                byte[] data = Convert.FromBase64String(publicKey);

                DSACryptoServiceProvider dsa = new DSACryptoServiceProvider();
                // An import or Base64 failure returns null; Updater.CheckForUpdates turns that
                // null into a Certificate exception.
                dsa.ImportCspBlob(data);
                return new UpdateCertificate(dsa);
            }
            catch
            {
                return null;
            }
        }

        private UpdateCertificate(DSACryptoServiceProvider dsa)
        {
            _dsa = dsa;
        }

        /// <summary>
        /// Save UpdateCertificate object to file
        /// </summary>
        /// <param name="fileName">file</param>
        public void Save(string fileName)
        {
            // Passing true includes the private key, so the saved file can sign releases.
            byte[] data = _dsa.ExportCspBlob(true);
            File.WriteAllBytes(fileName, data);
        }

        /// <summary>
        /// Get the public key
        /// </summary>
        /// <returns>base 64</returns>
        public string GetPublicKey()
        {
            // Passing false leaves out the private key; this string is what clients pass to
            // Updater.
            byte[] data = _dsa.ExportCspBlob(false);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Sign data with our certificate
        /// </summary>
        /// <param name="data">data</param>
        /// <returns>signature</returns>
        public byte[] CreateSignature(byte[] data)
        {
            // Throws if the object holds only a public key.
            return _dsa.SignData(data);
        }

        /// <summary>
        /// Verify data signature with our certificate
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="signature">signature</param>
        /// <returns>true if verified</returns>
        public bool VerifySignature(byte[] data, byte[] signature)
        {
            // DSA signs a SHA-1 digest of the data, so signer and verifier only need the same byte
            // sequence.
            return _dsa.VerifyData(data, signature);
        }
    }
}
