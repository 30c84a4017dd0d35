/*
 * Encrypts and decrypts byte arrays, files and strings with Rijndael, using a key and IV derived
 * from the class's fixed password and salt fields. All four public methods go through the private
 * Encrypt and Decrypt helpers. Those helpers rebuild the same key material on every call, so data
 * written by one instance can be read back by any other. Strings pass through UTF-16 bytes and
 * Base64 text, while files hold the raw cipher bytes.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Security;
using ZalmeDor.Services;



namespace ZalmeDor.BaseServices.Encrypt
{
    public class EncryptService : AbstractService, IEncryptService
    {
        /// <summary>
        /// Password text used for key derivation on every call; changing it makes all data
        /// encrypted earlier unreadable.
        /// </summary>
        private static string sPassword = "ENCRYPTION_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Salt for the key derivation; like the password, it must stay the same for existing
        /// ciphertext to decrypt.
        /// </summary>
        private static byte[] bPassword = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        public EncryptService()
        {

        }



        public override void InitializeService(ConfigCollection config)
        {
            base.InitializeService(config);
            // Nothing else needs setting up here, because all key material is rebuilt on every
            // call.
            m_isInitialize = true;
        }

        #region Implements IEncryptService

        public void EncryptToFile(byte[] clearData, string fileName)
        {
            byte[] encryptedData = Encrypt(clearData, sPassword);
            // FileMode.Create replaces an existing file completely.
            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            fs.Write(encryptedData, 0, encryptedData.Length);
            fs.Close();
        }


        public byte[] DecryptFile(string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            byte[] encryptedData = new byte[fs.Length];
            // The whole file is read into one buffer sized from the file length, and its entire
            // content is treated as a single ciphertext.
            fs.Read(encryptedData, 0, (int)fs.Length);
            byte[] clearData  = null ;
           
            clearData = Decrypt(encryptedData, sPassword);
            fs.Close();

            return clearData;
        }


        public string EncryptString(string clearStr)
        {
            // Null or empty input returns an empty string instead of a ciphertext, and
            // DecryptString maps empty back to empty, so the pair round-trips that case.
            if (String.IsNullOrEmpty(clearStr))
            {
                return String.Empty;
            }
            // UTF-16 little-endian bytes; DecryptString must use the same encoding to get the text
            // back.
            byte[] clearData = UnicodeEncoding.Unicode.GetBytes(clearStr);
            byte[] encryptedData = Encrypt(clearData, sPassword);

            string chipStr = Convert.ToBase64String(encryptedData);

            return chipStr;
        }


        public string DecryptString(string chipStr)
        {
            if (String.IsNullOrEmpty(chipStr))
            {
                return String.Empty;
            }
            // Throws FormatException if the text is not valid Base64.
            byte[] encryptedData = Convert.FromBase64String(chipStr);
            byte[] clearData = Decrypt(encryptedData, sPassword);

            string clearStr = UnicodeEncoding.Unicode.GetString(clearData);

            return clearStr;
        }
        #endregion
        #region Private Helpers

        private byte[] Encrypt(byte[] clearData, string Password)
        {

            MemoryStream ms = new MemoryStream();
            // A new derivation object per call restarts its byte sequence, so Encrypt and Decrypt
            // get the same key and IV.
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, EncryptService.bPassword);
            //RC2, Rijndael, TripleDES, DES
            Rijndael alg = Rijndael.Create();

            // The key is taken first (32 bytes, a 256-bit key) and the IV next (16 bytes, matching
            // Rijndael's default 128-bit block). Decrypt takes them in the same order; swapping
            // the order on one side alone would give a different key.
            alg.Key = pdb.GetBytes(32);
            alg.IV = pdb.GetBytes(16);

            CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);

            cs.Write(clearData, 0, clearData.Length);

            // Closing the crypto stream writes the final padded block, so reading the memory
            // stream before this would miss it. ToArray still works on the closed MemoryStream.
            cs.Close();

            byte[] result = ms.ToArray();

            return result;
        }

        private byte[] Decrypt(byte[] cipherData, string Password)
        {
            MemoryStream ms = new MemoryStream();
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, EncryptService.bPassword);

            Rijndael alg = Rijndael.Create();

            alg.Key = pdb.GetBytes(32);
            alg.IV = pdb.GetBytes(16);
            // Decryption writes through a CryptoStream into a memory stream. With the default
            // PKCS7 padding, a wrong key or damaged data usually shows up as a
            // CryptographicException when the stream is closed.
            CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);

            cs.Write(cipherData, 0, cipherData.Length);

            cs.Close();

            byte[] result = ms.ToArray();
            return result;
        }

        #endregion
    }
}
