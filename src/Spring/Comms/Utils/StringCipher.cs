/*
 * Encrypts and decrypts strings and byte arrays with Rijndael, using a 256-bit block and key in
 * CBC mode with zero padding. The passphrase overloads derive a 32-byte key with PBKDF2 on every
 * call. GetRijndaelManaged derives such a key once, so callers can pass it back to the key-based
 * overloads. Every path uses the fixed IV from initVector and goes through RunRijndael. The string
 * forms wrap the ciphertext in Base64 and strip NUL characters after decryption.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;

namespace Spring.Comms.Utils
{
    public static class StringCipher
    {
        private const string initVector = "INIT_VECTOR_PLACEHOLDER_32_BYTES";
        private const string hashSalt = "SALT_PLACEHOLDER";
        private const int keysize = 256;

        /// <summary>
        /// Example: 40 bytes of UTF-8 text pad to 64 bytes of ciphertext, which Base64 writes as 88
        /// characters.
        /// </summary>
        public static string Encrypt(string encryptingText, string passPhrase)
        {
            byte[] initVectorBytes = Encoding.UTF8.GetBytes(initVector);
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(encryptingText);
            byte[] passwordBytes = Encoding.UTF8.GetBytes(passPhrase);
            byte[] saltBytes = Encoding.UTF8.GetBytes(hashSalt);

            // This constructor uses HMAC-SHA1, and changing the salt, the iteration count or the
            // passphrase yields a different key, so earlier ciphertext no longer decrypts.
            Rfc2898DeriveBytes curPassword = new Rfc2898DeriveBytes(passwordBytes, saltBytes, 4096);
            byte[] password = curPassword.GetBytes(keysize / 8);

            byte[] cipherTextBytes = RunRijndael(true, password, initVectorBytes, plainTextBytes, plainTextBytes.Length);

            return Convert.ToBase64String(cipherTextBytes); ;

        }


        public static string Decrypt(string cipherText, string passPhrase)
        {
            // The IV must be 32 bytes, the block size, or the cipher throws.
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
            byte[] passwordBytes = Encoding.UTF8.GetBytes(passPhrase);
            byte[] saltBytes = Encoding.UTF8.GetBytes(hashSalt);

            Rfc2898DeriveBytes curPassword = new Rfc2898DeriveBytes(passwordBytes, saltBytes, 4096);
            byte[] password = curPassword.GetBytes(keysize / 8);

            byte[] plainTextBytes = RunRijndael(false, password, initVectorBytes, cipherTextBytes, cipherTextBytes.Length);
            int decryptedByteCount = plainTextBytes.Length;
            string plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
            // Removes every NUL, which drops the zero padding and also any NUL that was in the
            // original text.
            plainText = plainText.Replace("\0", "");
            return plainText;
        }

        /// <summary>
        /// Cached IV and salt bytes, used by GetRijndaelManaged and the key-based overloads.
        /// </summary>
        private readonly static byte[] initVectorBytes = Encoding.UTF8.GetBytes(initVector);
        private readonly static byte[] plainSalt = Encoding.UTF8.GetBytes(hashSalt);

        /// <summary>
        /// Writes the derived 32-byte key into inPassword and returns a RijndaelManaged set to
        /// match RunRijndael. The key itself is not set on the returned object.
        /// </summary>
        public static RijndaelManaged GetRijndaelManaged(string inCommunicationKey, ref byte[] inPassword)
        {

            byte[] passwordBytes = Encoding.UTF8.GetBytes(inCommunicationKey);
            Rfc2898DeriveBytes curPassword = new Rfc2898DeriveBytes(passwordBytes, plainSalt, 4096);
            inPassword = curPassword.GetBytes(keysize / 8);
            RijndaelManaged symmetricKey = new RijndaelManaged();
            symmetricKey.Padding = PaddingMode.Zeros;
            symmetricKey.Mode = CipherMode.CBC;
            symmetricKey.KeySize = keysize;

            return symmetricKey;
        }

        public static string Encrypt(string encryptingText, RijndaelManaged inRijn, ref byte[] inPassword)
        {

            byte[] plainTextBytes = Encoding.UTF8.GetBytes(encryptingText);
            byte[] cipherTextBytes = RunRijndael(true, inPassword, initVectorBytes, plainTextBytes, plainTextBytes.Length);

            return Convert.ToBase64String(cipherTextBytes); ;

        }


        /// <summary>
        /// Exceptions from Base64 parsing or decryption propagate to the caller.
        /// </summary>
        public static string Decrypt(string cipherText, RijndaelManaged inRijn, ref byte[] inPassword)
        {
            string plainText = "";
            try
            {
                byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
                byte[] plainTextBytes = RunRijndael(false, inPassword, initVectorBytes, cipherTextBytes, cipherTextBytes.Length);
                int decryptedByteCount = plainTextBytes.Length;
                plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                plainText = plainText.Replace("\0", "");
            }
            catch (Exception exce)
            {
                throw exce;
            }
            return plainText;
        }

        /// <summary>
        /// An inLength of -1 means the whole array; any other value encrypts only the first
        /// inLength bytes, padded to a multiple of 32.
        /// </summary>
        public static byte[] Encrypt(byte[] dataToEncrypt, RijndaelManaged inRijn, ref byte[] inPassword, int inLength = -1)
        {

            byte[] cipherTextBytes;
            if (inLength == -1)
                cipherTextBytes = RunRijndael(true, inPassword, initVectorBytes, dataToEncrypt, dataToEncrypt.Length);
            else
                cipherTextBytes = RunRijndael(true, inPassword, initVectorBytes, dataToEncrypt, inLength);

            return cipherTextBytes;
        }

        /// <summary>
        /// Returns the plaintext still carrying its zero padding. The input length must be a
        /// multiple of 32 bytes, or DoFinal throws.
        /// </summary>
        public static byte[] Decrypt(byte[] dataToDeCipher, RijndaelManaged inRijn, ref byte[] inPassword)
        {
            byte[] returnValue = null;
            try
            {
                byte[] plainTextBytes = RunRijndael(false, inPassword, initVectorBytes, dataToDeCipher, dataToDeCipher.Length);
                returnValue = plainTextBytes;
            }
            catch (Exception exce)
            {
                throw exce;
            }
            return returnValue;
        }

        /// <summary>
        /// Rijndael with a 256-bit block in CBC, the key and IV given, and zero padding: encrypting
        /// pads the data with zeros to a whole block (nothing when it is whole), decrypting keeps
        /// the zeros. .NET's own Rijndael takes only a 128-bit block, so the block cipher is
        /// BouncyCastle's RijndaelEngine; the GetRijndaelManaged settings stay as the record of it.
        /// </summary>
        private static byte[] RunRijndael(bool inEncrypt, byte[] inPassword, byte[] inIV, byte[] inData, int inLength)
        {
            int blockBytes = keysize / 8;
            // Example: 40 bytes round up to 64, 64 stay 64, and 0 stays 0. Decryption copies the
            // input as it is.
            byte[] data = new byte[inEncrypt ? (inLength + blockBytes - 1) / blockBytes * blockBytes : inLength];
            Array.Copy(inData, data, inLength);

            BufferedBlockCipher cipher = new BufferedBlockCipher(new CbcBlockCipher(new RijndaelEngine(keysize)));
            cipher.Init(inEncrypt, new ParametersWithIV(new KeyParameter(inPassword), inIV));
            return cipher.DoFinal(data);
        }

    }
}
