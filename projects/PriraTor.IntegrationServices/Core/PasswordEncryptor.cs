/*
 * Encrypts password strings with the Aes helper from the encryption infrastructure and carries the
 * cipher bytes as Base64 text, then reverses that path to decrypt. Both methods use the same
 * static key and IV, so a value decrypts back only if it came from AesEncrypt with the same
 * encoding. Null or empty input is returned as given in both directions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using PriraTor.IntegrationServices.Infrastructure.Encryption;

namespace PriraTor.IntegrationServices.Core
{
    internal static class PasswordEncryptor
    {
        /// <summary>
        /// Key material shared by both methods; changing it leaves values encrypted earlier
        /// unreadable by AesDecrypt.
        /// </summary>
        private static readonly byte[] KEY = new byte[]
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };

        /// <summary>
        /// Passed alongside KEY on every call; it must be the same for encryption and decryption of
        /// a value.
        /// </summary>
        private static readonly byte[] IV = new byte[]
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };


        /// <summary>
        /// Encrypts a string using the AES algorithm and specified encoding 
        /// </summary>
        /// <param name="password">The string to be encrypted.</param>
        /// <param name="encoding">The encoding to use when converting.</param>
        /// <returns>Returns the encrypted string.</returns>
        [return: NotNullIfNotNull("password")]
        public static string? AesEncrypt(string? password, Encoding encoding)
        {
            if (string.IsNullOrEmpty(password))
                return password;

            var encrypted = Aes.Encrypt(password, KEY, IV, encoding);
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Decrypts a string using the AES algorithm and the specified encoding 
        /// </summary>
        /// <param name="password">The string to be decrypted.</param>
        /// <param name="encoding">The encoding to use when converting.</param>
        /// <returns>Returns the decrypted string.</returns>
        [return: NotNullIfNotNull("password")]
        public static string? AesDecrypt(string? password, Encoding encoding)
        {
            if (string.IsNullOrEmpty(password))
                return password;

            // Base64 is undone first because AesEncrypt returned the cipher bytes in that form;
            // input that is not Base64 throws FormatException before any decryption.
            var bytes = Convert.FromBase64String(password);
            return Aes.Decrypt(bytes, KEY, IV, encoding);
        }
    }
}
