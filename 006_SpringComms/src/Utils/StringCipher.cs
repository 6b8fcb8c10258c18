using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Spring.Comms.Utils
{
    public static class StringCipher
    {
        private const string initVector = "INIT_VECTOR_PLACEHOLDER_32_BYTES";
        private const string hashSalt = "SALT_PLACEHOLDER";
        private const int keysize = 256;

        public static string Encrypt(string encryptingText, string passPhrase)
        {
            byte[] initVectorBytes = Encoding.UTF8.GetBytes(initVector);
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(encryptingText);
            byte[] passwordBytes = Encoding.UTF8.GetBytes(passPhrase);
            byte[] saltBytes = Encoding.UTF8.GetBytes(hashSalt);

            Rfc2898DeriveBytes curPassword = new Rfc2898DeriveBytes(passwordBytes, saltBytes, 4096);
            byte[] password = curPassword.GetBytes(keysize / 8);
            RijndaelManaged symmetricKey = new RijndaelManaged();

            symmetricKey.Padding = PaddingMode.Zeros;
            symmetricKey.BlockSize = keysize;
            symmetricKey.KeySize = keysize;
            symmetricKey.Mode = CipherMode.CBC;

            ICryptoTransform Encryptor = symmetricKey.CreateEncryptor(password, initVectorBytes);


            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);


            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            cryptoStream.FlushFinalBlock();

            byte[] cipherTextBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();

            return Convert.ToBase64String(cipherTextBytes); ;

        }


        public static string Decrypt(string cipherText, string passPhrase)
        {
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
            byte[] passwordBytes = Encoding.UTF8.GetBytes(passPhrase);
            byte[] saltBytes = Encoding.UTF8.GetBytes(hashSalt);

            Rfc2898DeriveBytes curPassword = new Rfc2898DeriveBytes(passwordBytes, saltBytes, 4096);
            byte[] password = curPassword.GetBytes(keysize / 8);
            RijndaelManaged symmetricKey = new RijndaelManaged();

            symmetricKey.Padding = PaddingMode.Zeros;
            symmetricKey.Mode = CipherMode.CBC;
            symmetricKey.BlockSize = keysize;


            ICryptoTransform Decryptor = symmetricKey.CreateDecryptor(password, initVectorBytes);


            MemoryStream memoryStream = new MemoryStream(cipherTextBytes);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);


            byte[] plainTextBytes = new byte[cipherTextBytes.Length];
            int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
            memoryStream.Close();
            cryptoStream.Close();
            string plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
            plainText = plainText.Replace("\0", "");
            return plainText;
        }

        private readonly static byte[] initVectorBytes = Encoding.UTF8.GetBytes(initVector);
        private readonly static byte[] plainSalt = Encoding.UTF8.GetBytes(hashSalt);

        public static RijndaelManaged GetRijndaelManaged(string inCommunicationKey, ref byte[] inPassword)
        {

            byte[] passwordBytes = Encoding.UTF8.GetBytes(inCommunicationKey);
            Rfc2898DeriveBytes curPassword = new Rfc2898DeriveBytes(passwordBytes, plainSalt, 4096);
            inPassword = curPassword.GetBytes(keysize / 8);
            RijndaelManaged symmetricKey = new RijndaelManaged();
            symmetricKey.Padding = PaddingMode.Zeros;
            symmetricKey.Mode = CipherMode.CBC;
            symmetricKey.BlockSize = keysize;
            symmetricKey.KeySize = keysize;

            return symmetricKey;
        }

        public static string Encrypt(string encryptingText, RijndaelManaged inRijn, ref byte[] inPassword)
        {

            ICryptoTransform Encryptor = inRijn.CreateEncryptor(inPassword, initVectorBytes);
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(encryptingText);
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);

            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            cryptoStream.FlushFinalBlock();

            byte[] cipherTextBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();

            return Convert.ToBase64String(cipherTextBytes); ;

        }


        public static string Decrypt(string cipherText, RijndaelManaged inRijn, ref byte[] inPassword)
        {
            string plainText = "";
            try
            {
                ICryptoTransform Decryptor = inRijn.CreateDecryptor(inPassword, initVectorBytes);
                byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
                MemoryStream memoryStream = new MemoryStream(cipherTextBytes);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);
                byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                memoryStream.Close();
                cryptoStream.Close();
                plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                plainText = plainText.Replace("\0", "");
            }
            catch (Exception exce)
            {
                throw exce;
            }
            return plainText;
        }

        public static byte[] Encrypt(byte[] dataToEncrypt, RijndaelManaged inRijn, ref byte[] inPassword, int inLength = -1)
        {

            ICryptoTransform Encryptor = inRijn.CreateEncryptor(inPassword, initVectorBytes);

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);
            if (inLength == -1)
                cryptoStream.Write(dataToEncrypt, 0, dataToEncrypt.Length);
            else
                cryptoStream.Write(dataToEncrypt, 0, inLength);

            cryptoStream.FlushFinalBlock();

            byte[] cipherTextBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();

            return cipherTextBytes;
        }

        public static byte[] Decrypt(byte[] dataToDeCipher, RijndaelManaged inRijn, ref byte[] inPassword)
        {
            byte[] returnValue = null;
            try
            {
                ICryptoTransform Decryptor = inRijn.CreateDecryptor(inPassword, initVectorBytes);
                MemoryStream memoryStream = new MemoryStream(dataToDeCipher);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);
                byte[] plainTextBytes = new byte[dataToDeCipher.Length];
                int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                memoryStream.Close();
                cryptoStream.Close();
                returnValue = plainTextBytes;
            }
            catch (Exception exce)
            {
                throw exce;
            }
            return returnValue;
        }

    }
}
