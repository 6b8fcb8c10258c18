/*
 * Converts a string to the decimal code of each char, each followed by a hyphen, and back again.
 */
using System;

namespace SEngine.Utils
{
    static class EncryptFileName
    {



        public static string Encrypt(string _originalName)
        {
            string EncryptedName = string.Empty;
            string Data = _originalName;

            for (int i = 0; i < Data.Length; i++)
            {
                char CurrentChar = Data[i];

                // Example: "AB" becomes "65-66-", and an empty input gives an empty string.
                long Value = Convert.ToInt64(CurrentChar);

                EncryptedName += Value.ToString();
                EncryptedName += "-";
            }


            return EncryptedName;
        }


        public static string Decrypt(string _encryptedName)
        {
            string Unencrypted = string.Empty;

            // Empty pieces, such as the one after the trailing hyphen, are dropped. A piece that
            // is not a number makes long.Parse throw, and a value above the char range makes
            // Convert.ToChar throw.
            string[] VariousNumbers = _encryptedName.Split (new string[]{"-"}, StringSplitOptions.RemoveEmptyEntries);


            foreach (string i in VariousNumbers)
            {
                long CurrentValue = long.Parse(i);

                string Decrypted = (Convert.ToChar (CurrentValue)).ToString();

                Unencrypted += Decrypted;
            }


            return Unencrypted;
        }






    }
}
