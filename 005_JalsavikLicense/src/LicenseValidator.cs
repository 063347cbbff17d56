/*
 * Turns a license key string back into LicenseData by reversing LicenseManager's encoding: Base64
 * decode, decrypt with the shared ScramblePassword, read the five header fields, and verify the
 * trailing 40-byte DSA signature with the public key. A failure anywhere in that path yields
 * LicenseData with IsValid false rather than an exception. A verified key whose id is on the
 * blacklist also comes back invalid, with every field at its default.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using Jalsavik.Misc;

namespace Jalsavik.License
{
    public class LicenseValidator
    {
        private DSACryptoServiceProvider _dsa;
        /// <summary>
        /// Starts empty here; only derived classes can reach it, through the protected getter.
        /// </summary>
        private List<int> _blacklistedKeyIds;
        protected List<int> BlacklistedKeyIds
        {
            get { return _blacklistedKeyIds; }
        }

        public LicenseValidator(string publicLicenseData)
        {
            _dsa = new DSACryptoServiceProvider();
            _dsa.ImportCspBlob(Convert.FromBase64String(publicLicenseData));
            // Accepts only public data, so a validator can verify keys but cannot sign them.
            if (!_dsa.PublicOnly)
            {
                throw new ProgrammingException("create only with public license data");
            }

            _blacklistedKeyIds = new List<int> ();
        }

        public virtual LicenseData GetLicense(string key)
        {
            byte productId = 0;
            byte editionId = 0;
            uint uniqueKeyId = 0;
            ushort createdDate = 0;
            ushort validUntilDate = 0;
            bool isValid = false;

            // Bad Base64, wrong decryption or too little data throw here, and the empty catch
            // leaves isValid false, so such keys read as unlicensed just like a failed signature
            // check.
            try
            {
                if (!string.IsNullOrEmpty (key))
                {
                    byte[] bytes = Convert.FromBase64String(key);
                    bytes = CipheringHelper.Decrypt(bytes, LicenseManager.ScramblePassword);

                    MemoryStream stream = new MemoryStream(bytes);
                    BinaryStream bin = new BinaryStream(stream, false);
                    productId = bin.Read<byte>();
                    editionId = bin.Read<byte>();
                    uniqueKeyId = bin.Read<uint>();
                    createdDate = bin.Read<ushort>();
                    validUntilDate = bin.Read<ushort>();

                    // The position after the five fields is the length of the signed bytes; the
                    // stream is then rewound to reread exactly those bytes for VerifyData.
                    int length = (int)bin.Position;
                    byte[] signature = bin.ReadBytes(40);
                    bin.Position = 0;
                    byte[] data = bin.ReadBytes(length);

                    if (_dsa.VerifyData (data, signature))
                    {
                        isValid = true;
                    }
                }
            }
            catch
            {}

            // Defaults give IsValid false, zero ids and a null expiry, which is what every
            // rejected key returns.
            LicenseData licenseData = new LicenseData();
            try
            {
                if (isValid)
                {
                    if ((_blacklistedKeyIds != null) && _blacklistedKeyIds.Contains((int)uniqueKeyId))
                    {
                        // Event we have it here to check the black list,
                        // we want to do it on the license data, for the API user.
                        // That is why we need to be sure the license is valid.
                        return licenseData;
                    }

                    licenseData.IsValid = isValid;
                    licenseData.ProductId = productId;
                    licenseData.EditionId = editionId;
                    licenseData.UniqueKeyId = (int)uniqueKeyId;
                    // Day counts are added back onto the same base date the manager subtracted;
                    // for example, a stored 100 gives the base date plus 100 days.
                    licenseData.CreatedDate = new DateTime(2008, 1, 1).AddDays(createdDate);
                    // A stored 0 means no expiry and leaves ValidUntilDate null.
                    if (validUntilDate > 0)
                    {
                        licenseData.ValidUntilDate = new DateTime(2008, 1, 1).AddDays(validUntilDate);
                    }
                }

                return licenseData;
            }
            catch (Exception e)
            {
                Log.Error("Exception in valid license data, assuming unlicensed ({0})", e.Message);
                return new LicenseData();
            }
        }
    }

    /// <summary>
    /// Result of GetLicense; the internal constructor and setters mean only this assembly fills it
    /// in.
    /// </summary>
    public class LicenseData
    {
        private bool _isValid;
        public bool IsValid
        {
            get { return _isValid; }
            internal set { _isValid = value; }
        }

        private int _productId;
        public int ProductId
        {
            get { return _productId; }
            internal set { _productId = value; }
        }

        private int _editionId;
        public int EditionId
        {
            get { return _editionId; }
            internal set { _editionId = value; }
        }

        private int _uniqueKeyId;
        public int UniqueKeyId
        {
            get { return _uniqueKeyId; }
            internal set { _uniqueKeyId = value; }
        }

        private DateTime _createdDate = new DateTime ();
        public DateTime CreatedDate
        {
            get { return _createdDate; }
            internal set { _createdDate = value; }
        }

        private DateTime? _validUntilDate = null;
        public DateTime? ValidUntilDate
        {
            get { return _validUntilDate; }
            internal set { _validUntilDate = value; }
        }

        internal LicenseData()
        {}

        /// <summary>
        /// Clears IsValid only; the other fields keep their values, and nothing public sets it back
        /// to true.
        /// </summary>
        public void Invalidate()
        {
            this._isValid = false;
        }
    }
}
