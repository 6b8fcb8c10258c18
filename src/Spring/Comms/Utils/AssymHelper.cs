using System;
using System.Security.Cryptography;
using System.Text;

namespace Spring.Comms.Utils
{
    public class AssymHelper
    {
        /// <summary>
        /// Imports the server's public key from Base64 modulus and exponent, then encrypts the
        /// UTF-8 bytes of CSPK with OAEP padding. Returns the raw cipher bytes.
        /// </summary>
        public static byte[] EncryptHashKeyWithAssym(string asymMod, string asymExpo, string CSPK)
        {
            var rsaProvider = new RSACryptoServiceProvider();
            var rsaParams = new RSAParameters();
            rsaParams.Modulus = Convert.FromBase64String(asymMod);

            // A 65-byte modulus has its first byte dropped and its last 64 kept, so both server
            // variants import as the same 512-bit key. With OAEP-SHA1 and a 64-byte key, at most
            // 64 - 2*20 - 2 = 22 bytes of plaintext fit.
            if (rsaParams.Modulus.Length == 65)//Special Case, two messages are coming from the server in two variants, this fixes it
            {
                var newMod = new byte[64];
                Array.Copy(rsaParams.Modulus, 1, newMod, 0, 64);
                rsaParams.Modulus = newMod;
            }
            
            rsaParams.Exponent = Convert.FromBase64String(asymExpo);
            rsaProvider.ImportParameters(rsaParams);

            byte[] data = Encoding.UTF8.GetBytes(CSPK);
            byte[] cRes = rsaProvider.Encrypt(data, true);
            CSPK = Convert.ToBase64String(cRes);//This is the final one
            
            return cRes;
        }

        //New April 7th 2016 - returns as string
        public static string EncryptHashKeyWithAssymWithString(string asymMod, string asymExpo, string CSPK)
        {
            CSPK = Convert.ToBase64String(EncryptHashKeyWithAssym(asymMod, asymExpo, CSPK));
            return CSPK;
        }
    }
}
