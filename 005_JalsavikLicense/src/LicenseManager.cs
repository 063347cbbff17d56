/*
 * Keeps a private DSA signing key, a running key-id counter, a sorted blacklist and a free-text
 * note together in one container file, and issues signed, scrambled, Base64 license keys. The
 * constructor loads all four entries. Each change to the counter, blacklist or text rewrites the
 * whole file through _Save, which first moves the previous file to a .bak copy. A key packs
 * product, edition, id and two day counts, signs them, appends the signature and encrypts
 * everything with ScramblePassword. LicenseValidator reverses that path using the public blob from
 * GetPublicLicenseData.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using Jalsavik.Misc;
using System.Collections.Generic;

namespace Jalsavik.License
{
    public class LicenseManager
    {
        /// <summary>
        /// Type string checked on load and written on save; V1 files carry a different type and
        /// must first go through UpdateFileVersion_V1_to_V2.
        /// </summary>
        private const string ContainerFileType = "Private License File V2";
        private const int KeyLength = 1024;

        /// <summary>
        /// Shared with LicenseValidator so both sides scramble and unscramble keys with the same
        /// password.
        /// </summary>
        internal const string ScramblePassword = "<SCRAMBLE_PASSWORD>";

        private string _fileName;
        public string FileName { get { return _fileName; } }

        private DSACryptoServiceProvider _dsa;

        /// <summary>
        /// Next id CreateKey hands out; ids start at 0 and rise by one, so this also equals the
        /// number of ids issued so far.
        /// </summary>
        private int _createdKeyCount;
        public int CreatedKeyCount { get { return _createdKeyCount; } }

        private List<int> _blacklistedKeyIds;
        /// <summary>
        /// Iterator over the live list, so callers can read entries without getting the list
        /// itself; BlacklistedKeyIds_Add keeps it sorted.
        /// </summary>
        public IEnumerable<int> BlacklistedKeyIds { get { foreach(int keyId in _blacklistedKeyIds) yield return keyId; } }

        private string _text;
        public string Text
        {
            get { return _text; }
            set 
            {
                // Skipping unchanged values avoids rewriting the file on no-op assignments.
                if (_text != value)
                {
                    _text = value;
                    this._Save();
                }
            }
        }

        public LicenseManager(string fileName)
        {
            _fileName = fileName;
            // Entry names read here must match the ones _Save writes.
            ContainerFile containerFile = ContainerFile.FromFile(fileName, ContainerFileType);

            byte[] dsaBlob = containerFile.GetEntryBytes("PrivateDSA");
            _dsa = new DSACryptoServiceProvider ();
            _dsa.ImportCspBlob(dsaBlob);

            _createdKeyCount = containerFile.GetEntryStruct<int>("UniqueKeyId");
            _blacklistedKeyIds = containerFile.GetEntryObject<List<int>>("BlacklistedKeyIds");
            _text = containerFile.GetEntryObject<string>("Text");
        }

        private void _Save()
        {
            _Save(_fileName, _dsa, _createdKeyCount, _blacklistedKeyIds, _text);
        }

        /// <summary>
        /// Order matters: the old backup is removed so File.Move does not fail on an existing
        /// target, the current file becomes the new .bak, and only then is the fresh file written,
        /// so a failed write leaves the last saved state in the .bak file.
        /// </summary>
        private static void _Save(string fileName, DSACryptoServiceProvider dsa, int createdKeyCount, List<int> blacklistedKeyIds, string text)
        {
            if (File.Exists(Path.ChangeExtension (fileName, ".bak")))
            {
                File.Delete(Path.ChangeExtension(fileName, ".bak"));
            }

            if (File.Exists (fileName))
            {
                File.Move(fileName, Path.ChangeExtension(fileName, ".bak"));
            }

            ContainerFile containerFile = ContainerFile.New(ContainerFileType);

            // Passing true includes the private parameters, which the next load needs in order to
            // sign keys.
            containerFile.AddEntryBytes("PrivateDSA", dsa.ExportCspBlob(true));
            containerFile.AddEntryStruct("UniqueKeyId", createdKeyCount);
            containerFile.AddEntryObject("BlacklistedKeyIds", blacklistedKeyIds);
            containerFile.AddEntryObject("Text", text);

            containerFile.SaveToFile(fileName);
        }
        
        public string CreateKey(int productId, int editionId)
        {
            return CreateKey(productId, editionId, null);
        }

        public string CreateKey(int productId, int editionId, DateTime? validUntil)
        {
            // The id is taken and the counter saved before the key is built, so an exception in
            // _CreateKey still uses up that id, and ids are not reissued across restarts.
            int uniqueKeyId = _createdKeyCount;
            _createdKeyCount++;
            this._Save();

            return CreateKey(productId, editionId, uniqueKeyId, validUntil);
        }

        /// <summary>
        /// Uses the caller's id and leaves the counter and the file unchanged.
        /// </summary>
        public string CreateKey(int productId, int editionId, int uniqueKeyId)
        {
            return CreateKey(productId, editionId, uniqueKeyId, null);
        }

        public string CreateKey(int productId, int editionId, int uniqueKeyId, DateTime? validUntil)
        {
            // Product and edition must fit in a byte (0–255) and the id must be non-negative, so
            // the casts below keep each value unchanged.
            if ((productId > byte.MaxValue)
                || (productId < byte.MinValue))
            {
                throw new ProgrammingException(new ArgumentException("productId"));
            }

            if ((editionId > byte.MaxValue)
                || (editionId < byte.MinValue))
            {
                throw new ProgrammingException(new ArgumentException("editionId"));
            }

            if ((uniqueKeyId < 0))
            {
                throw new ProgrammingException(new ArgumentException("uniqueKeyId"));
            }

            return _CreateKey((byte)productId, (byte)editionId, (uint)uniqueKeyId, validUntil);
        }

        private string _CreateKey(byte productId, byte editionId, uint uniqueKeyId, DateTime? validUntil)
        {
            // Byte order is product, edition, id, creation day, expiry day, then signature;
            // LicenseValidator reads the fields back in this same order.
            MemoryStream stream = new MemoryStream();
            BinaryStream bin = new BinaryStream(stream, false);

            bin.Write(productId);
            bin.Write(editionId);
            bin.Write(uniqueKeyId);

            // Days are counted from a fixed base date and stored as ushort. For example, 100.7
            // days after it truncates to 100. Anything before day 1 or beyond 65535 days throws.
            TimeSpan createdDays = DateTime.Now - new DateTime(2008, 1, 1);
            if ((createdDays.TotalDays > ushort.MaxValue)
                || (createdDays.TotalDays < 1))
            {
                throw new ProgrammingException("invalid date");
            }
            bin.Write((ushort)createdDays.TotalDays);

            // Zero means no expiry; the range check below keeps real expiry days at 1 or more, so
            // they never collide with it.
            ushort validUntilDays = 0;

            TimeSpan validUntilSpan;

            if (validUntil.HasValue)
            {
                validUntilSpan = validUntil.Value - new DateTime(2008, 1, 1);
                if ((validUntilSpan.TotalDays > ushort.MaxValue)
                    || (validUntilSpan.TotalDays < 1))
                {
                    throw new ProgrammingException(new ArgumentException("validUntil"));
                }

                validUntilDays = (ushort)validUntilSpan.TotalDays;
            }

            bin.Write(validUntilDays);

            // Signs only the header bytes written so far; the signature is appended after them.
            byte[] signature = _dsa.SignData(stream.ToArray());

            // LicenseValidator reads exactly 40 signature bytes, the size of a DSA signature with
            // 20-byte r and s, so any other length would yield keys it cannot parse.
            if (signature.Length != 40)
            {
                throw new ProgrammingException("invalid signature length");
            }

            bin.WriteBytes(signature);

            byte[] bytes = stream.ToArray();
            bytes = CipheringHelper.Encrypt(bytes, ScramblePassword);

            return Convert.ToBase64String(bytes);
        }

        public static void CreateNewPrivateLicenseFile(string fileName)
        {
            // New 1024-bit key pair, saved with the counter at 0, an empty blacklist and empty
            // text.
            DSACryptoServiceProvider dsa = new DSACryptoServiceProvider(KeyLength);

            _Save(fileName, dsa, 0, new List<int>(), "");
        }

        public string GetPublicLicenseData()
        {
            // false exports only the public part; LicenseValidator's constructor takes this string
            // and rejects blobs that include private parameters.
            return Convert.ToBase64String (_dsa.ExportCspBlob(false));
        }

        /// <summary>
        /// Duplicates are ignored, and the file is written only when the list actually changes.
        /// </summary>
        public void BlacklistedKeyIds_Add(int keyId)
        {
            if (!_blacklistedKeyIds.Contains(keyId))
            {
                _blacklistedKeyIds.Add(keyId);
                _blacklistedKeyIds.Sort();
                this._Save();
            }
        }

        public void BlacklistedKeyIds_Remove(int keyId)
        {
            if (_blacklistedKeyIds.Contains(keyId))
            {
                _blacklistedKeyIds.Remove(keyId);
                this._Save();
            }
        }

        /// <summary>
        /// Converts a V1 file in place: copies it to .bak, reads the lowercase-named V1 entries,
        /// and rewrites the file as V2 with an empty blacklist and empty text.
        /// </summary>
        public static void UpdateFileVersion_V1_to_V2(string fileName)
        {
            if (File.Exists(Path.ChangeExtension(fileName, ".bak")))
            {
                File.Delete(Path.ChangeExtension(fileName, ".bak"));
            }

            if (File.Exists(fileName))
            {
                File.Copy(fileName, Path.ChangeExtension(fileName, ".bak"));
            }

            ContainerFile containerFile = ContainerFile.FromFile(fileName, "Private License File V1");

            byte[] dsaBlob = containerFile.GetEntryBytes("privateDSA");
            int uniqueKeyId = containerFile.GetEntryStruct<int>("uniqueKeyId");

            containerFile = ContainerFile.New(ContainerFileType);

            containerFile.AddEntryBytes("PrivateDSA", dsaBlob);
            containerFile.AddEntryStruct("UniqueKeyId", uniqueKeyId);
            containerFile.AddEntryObject("BlacklistedKeyIds", new List<int>());
            containerFile.AddEntryObject("Text", "");

            containerFile.SaveToFile(fileName);
        }
    }
}
