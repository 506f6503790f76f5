using System;
using System.Text;
using System.Security.Cryptography;

namespace BELNOLIO.Utils
{
    /// <summary>
    /// String encryption keyed by the process-wide passphrase in cry; text encrypted under one
    /// passphrase decrypts only under the same one.
    /// </summary>
    class Encryption
    {
        private static string cry = "<passphrase>";

        internal static string Cry { get => cry; set => cry = value; }

        public static String EncryptString(String message)
        {
            return EncryptString(message, cry);
        }
        
        public static String DecryptString(String message)
        {
            return DecryptString(message, cry);
        }

        /// <summary>
        /// Replaces the passphrase for every later call in the process; anything encrypted before
        /// the change no longer decrypts.
        /// </summary>
        public static void Init(string p)
        {
            Cry = p;
        }

        private static String EncryptString(String message, String passphrase)
        {

            byte[] results;

            // Step 1. We hash the passphrase using MD5
            // We use the MD5 hash generator as the result is a 128 bit byte array
            // which is a valid length for the TripleDES encoder we use below

            UTF8Encoding utf8 = new UTF8Encoding();
            MD5CryptoServiceProvider hashProvider = new MD5CryptoServiceProvider();
            // MD5 gives 16 bytes, so TripleDES uses a two-part key: the first 8 bytes are reused
            // as the third part.
            byte[] tdesKey = hashProvider.ComputeHash(utf8.GetBytes(passphrase));

            // Step 2. Create a new TripleDESCryptoServiceProvider object.

            TripleDESCryptoServiceProvider tdesAlgorithm = new TripleDESCryptoServiceProvider();

            // Step 3. Setup the encoder

            tdesAlgorithm.Key = tdesKey;
            // Mode and padding must match DecryptString exactly; ECB uses no IV, so the same
            // message and passphrase always give the same output.
            tdesAlgorithm.Mode = CipherMode.ECB;
            tdesAlgorithm.Padding = PaddingMode.PKCS7;

            // Step 4. Convert the input string to a byte[]

            byte[] dataToEncrypt = utf8.GetBytes(message);

            // Step 5. Attempt to encrypt the string

            try
            {
                ICryptoTransform encryptor = tdesAlgorithm.CreateEncryptor();
                // PKCS7 pads to whole 8-byte blocks: a 5-byte message becomes 8 bytes (12 Base64
                // chars), an 8-byte one becomes 16 (24 chars).
                results = encryptor.TransformFinalBlock(dataToEncrypt, 0, dataToEncrypt.Length);
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information
                tdesAlgorithm.Clear();
                hashProvider.Clear();
            }

            // Step 6. Return the encrypted string as a base64 encoded string

            return Convert.ToBase64String(results);
        }

        /// <summary>
        /// DeCrypts a given string
        /// </summary>
        /// <param name="message">The string to decrypt</param>
        /// <param name="passphrase">The key with which to decrypt</param>
        /// <returns>The decrypted string</returns>
        private static String DecryptString(String message, String passphrase)
        {
            byte[] results;

            // Step 1. We hash the passphrase using MD5
            // We use the MD5 hash generator as the result is a 128 bit byte array
            // which is a valid length for the TripleDES encoder we use below

            UTF8Encoding utf8 = new UTF8Encoding();
            MD5CryptoServiceProvider hashProvider = new MD5CryptoServiceProvider();
            byte[] tdesKey = hashProvider.ComputeHash(utf8.GetBytes(passphrase));

            // Step 2. Create a new TripleDESCryptoServiceProvider object

            TripleDESCryptoServiceProvider tdesAlgorithm = new TripleDESCryptoServiceProvider();

            // Step 3. Setup the decoder

            tdesAlgorithm.Key = tdesKey;
            tdesAlgorithm.Mode = CipherMode.ECB;
            tdesAlgorithm.Padding = PaddingMode.PKCS7;

            // Step 4. Convert the input string to a byte[]
            byte[] dataToDecrypt = Convert.FromBase64String(message);

            // Step 5. Attempt to decrypt the string
            try
            {
                ICryptoTransform decryptor = tdesAlgorithm.CreateDecryptor();
                // A different passphrase or altered input usually fails here with
                // CryptographicException from the padding check.
                results = decryptor.TransformFinalBlock(dataToDecrypt, 0, dataToDecrypt.Length);
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information
                tdesAlgorithm.Clear();
                hashProvider.Clear();
            }

            // Step 6. Return the decrypted string in UTF8 format
            return utf8.GetString(results);
        }
    }
}
