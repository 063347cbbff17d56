/*
 * Encrypts and decrypts byte arrays with Triple DES. Both methods derive the key and IV from the
 * password in exactly the same way, so Decrypt only recovers data that Encrypt produced with the
 * same password.
 */
using System.Security.Cryptography;
using System.IO;

namespace Jalsavik.Misc
{
    public static class CipheringHelper
    {
        public static byte[] Encrypt(byte[] data, string password)
        {
            PasswordDeriveBytes PDB = new PasswordDeriveBytes(password, new byte[] { });
            TripleDESCryptoServiceProvider TCSP = new TripleDESCryptoServiceProvider();
            // The key is read before the IV from the same derivation stream. Both methods must
            // keep this order, or their keys and IVs would differ.
            TCSP.Key = PDB.GetBytes(TCSP.KeySize / 8);
            TCSP.IV = PDB.GetBytes(8);

            MemoryStream memStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memStream, TCSP.CreateEncryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(data, 0, data.Length);
            // This writes the padded last block. Without it, the output would be missing that
            // block.
            cryptoStream.FlushFinalBlock();

            return memStream.ToArray();
        }

        public static byte[] Decrypt(byte[] data, string password)
        {
            PasswordDeriveBytes PDB = new PasswordDeriveBytes(password, new byte[] { });
            TripleDESCryptoServiceProvider TCSP = new TripleDESCryptoServiceProvider();
            TCSP.Key = PDB.GetBytes(TCSP.KeySize / 8);
            TCSP.IV = PDB.GetBytes(8);

            MemoryStream memStream = new MemoryStream(data);
            CryptoStream cryptoStream = new CryptoStream(memStream, TCSP.CreateDecryptor(), CryptoStreamMode.Read);
            return StreamHelper.ReadAllBytes(cryptoStream);
        }
    }
}
