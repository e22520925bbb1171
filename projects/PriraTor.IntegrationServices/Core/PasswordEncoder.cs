/*
 * Converts a password string to and from Base64 through a text encoding chosen by the caller. Both
 * directions hand null or empty input straight back, which keeps the NotNullIfNotNull promise and
 * lets blank settings round-trip unchanged.
 */
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System;

namespace PriraTor.IntegrationServices.Core
{
    internal static class PasswordEncoder
    {
        /// <summary>
        /// Base64 encodes a string using the specified encoding 
        /// </summary>
        /// <param name="password">The string to be encoded.</param>
        /// <param name="encoding">The encoding to use when converting.</param>
        /// <returns>Returns the encoded string.</returns>
        [return: NotNullIfNotNull("password")]
        public static string? Base64Encode(string? password, Encoding encoding)
        {
            if (string.IsNullOrEmpty(password))
                return password;

            // Encoding and decoding must be given the same encoding; for example, UTF-8 turns "é"
            // into two bytes, which Base64 renders as "w6k=".
            var bytes = encoding.GetBytes(password);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Base64 decodes a string using the specified encoding 
        /// </summary>
        /// <param name="password">The string to be decoded.</param>
        /// <param name="encoding">The encoding to use when converting.</param>
        /// <returns>Returns the decoded string.</returns>
        [return: NotNullIfNotNull("password")]
        public static string? Base64Decode(string? password, Encoding encoding)
        {
            if (string.IsNullOrEmpty(password))
                return password;

            // Input that is not valid Base64 throws FormatException here instead of returning a
            // value.
            var bytes = Convert.FromBase64String(password);
            return encoding.GetString(bytes);
        }
    }
}
