/*
 * Provides string extensions for two kinds of secrecy. Protect and Unprotect round-trip text
 * through the Windows data protection API as Base64, by default bound to the current user.
 * DecryptText reverses AES text encryption using a built-in application key. It hashes that key
 * with SHA-256 and passes the hash to AES_Decrypt, which derives the AES key and IV with PBKDF2,
 * then decodes the plaintext as UTF-8. Text from Protect can be read only by Unprotect with the
 * same entropy and scope.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace WirtualnaDrukarka.DataStorage
{
    public static class DataProtectionExtensions
    {
        public static String Protect( this String clearText, String optionalEntropy = null, DataProtectionScope scope = DataProtectionScope.CurrentUser )
        {
            // Null or empty input returns null rather than protected empty text.
            if ( String.IsNullOrEmpty( clearText ) ) return null;

            byte[] clearTextBytes = UTF8Encoding.UTF8.GetBytes( clearText );
            byte[] optionalEntropyBytes = String.IsNullOrEmpty( optionalEntropy ) ? null : UTF8Encoding.UTF8.GetBytes( optionalEntropy );
            byte[] encryptedBytes = ProtectedData.Protect( clearTextBytes, optionalEntropyBytes, scope );

            return Convert.ToBase64String( encryptedBytes );
        }

        /// <summary>
        /// Throws FormatException for text that is not Base64, and CryptographicException when the
        /// data was protected under another user, machine or entropy.
        /// </summary>
        public static String Unprotect( this String encryptedText, String optionalEntropy = null, DataProtectionScope scope = DataProtectionScope.CurrentUser )
        {
            if ( String.IsNullOrEmpty( encryptedText ) ) return null;

            byte[] encryptedTextBytes = Convert.FromBase64String( encryptedText );
            byte[] optionalEntropyBytes = String.IsNullOrEmpty( optionalEntropy ) ? null : System.Text.Encoding.UTF8.GetBytes( optionalEntropy );
            byte[] clearTextBytes = ProtectedData.Unprotect( encryptedTextBytes, optionalEntropyBytes, scope );

            return System.Text.Encoding.UTF8.GetString( clearTextBytes );
        }

        /// <summary>
        /// Not used directly as the AES key: DecryptText hashes it with SHA-256 into the 32-byte
        /// PBKDF2 password.
        /// </summary>
        private static byte[] applicationEncryptionKey = new byte[]
        { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        public static byte[] AES_Decrypt( byte[] bytesToBeDecrypted, byte[] passwordBytes )
        {
            byte[] decryptedBytes = null;

            // Set your salt here, change it to meet your flavor:
            // The salt bytes must be at least 8 bytes.
            byte[] saltBytes = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };

            using ( MemoryStream ms = new MemoryStream() )
            {
                using ( RijndaelManaged AES = new RijndaelManaged() )
                {
                    AES.KeySize = 256;
                    AES.BlockSize = 128;

                    // Key and IV come from one PBKDF2 stream of 1000 iterations. The first 32
                    // bytes become the 256-bit key and the next 16 bytes the IV, so swapping the
                    // two GetBytes calls would change both and break decryption of existing data.
                    var key = new Rfc2898DeriveBytes( passwordBytes, saltBytes, 1000 );
                    AES.Key = key.GetBytes( AES.KeySize / 8 );
                    AES.IV = key.GetBytes( AES.BlockSize / 8 );

                    AES.Mode = CipherMode.CBC;

                    // The decryptor writes plaintext into ms. Closing the CryptoStream flushes the
                    // final block and removes padding, so ToArray must run after it; ToArray still
                    // works once the MemoryStream is closed.
                    using ( var cs = new CryptoStream( ms, AES.CreateDecryptor(), CryptoStreamMode.Write ) )
                    {
                        cs.Write( bytesToBeDecrypted, 0, bytesToBeDecrypted.Length );
                        cs.Close();
                    }
                    decryptedBytes = ms.ToArray();
                }
            }

            return decryptedBytes;
        }
        public static string DecryptText( this string input )
        {
            // Get the bytes of the string
            byte[] bytesToBeDecrypted = Convert.FromBase64String( input );
            byte[] passwordBytes = applicationEncryptionKey;
            // The digest is always 32 bytes, whatever the key length.
            passwordBytes = SHA256.Create().ComputeHash( passwordBytes );

            byte[] bytesDecrypted = AES_Decrypt( bytesToBeDecrypted, passwordBytes );

            // Input must be Base64 of ciphertext made with the same key, salt, iteration count and
            // CBC mode; otherwise decryption throws or yields wrong text.
            return UTF8Encoding.UTF8.GetString( bytesDecrypted );
        }
    }
}
