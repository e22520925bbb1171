/*
 * Turns a string into hex text and back for storing setting values. EValue shifts each character
 * code by its 1-based position and splits codes of 255 or more into "FF" carry bytes. It then puts
 * the hex sum of the original codes and a dash in front. DValue undoes the shift, rebuilds carried
 * codes and returns the text only if that sum matches. Both methods return an empty string instead
 * of throwing.
 */
#nullable enable

using System.Globalization;
using System.Text;

namespace PriraTor.Settings.Serialisers;

public class DEValue
{
    /// <summary>
    /// Ascii Encrypter (Pass:any string Return:encrypted string)
    /// </summary>
    /// <param name="unencrypted_string">The unencrypted string to encrypt.</param>
    /// <returns></returns>
    public string EValue(string unencrypted_string)
    {
        try
        {
            int sum = 0;
            // Null, empty or whitespace-only input encodes to an empty string, which DValue also
            // decodes to empty.
            if (string.IsNullOrWhiteSpace(unencrypted_string)) return string.Empty;
            var encrypt = new StringBuilder();
            int bit = 0;
            foreach (char t in unencrypted_string)
            {
                sum += t;
                bit++;
                int i = t;
                // A code that would reach 255 after the shift emits one "FF" per 255 removed, so
                // every character's final pair stays below FF and DValue can tell a carry from a
                // character. Example: "AB" gives 65+1=0x42 and 66+2=0x44, and the sum 131 is 0x83,
                // so the result is "83-4244".
                while (i + bit >= 255)
                {
                    encrypt.Append("FF");
                    i -= 255;
                }
                encrypt.Append((i + bit).ToString("X2"));
            }
            if (sum > 0) return sum.ToString("X") + "-" + encrypt;
            return encrypt.ToString();
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Ascii Decrypter (Pass the string, Return:decrypted string)
    /// </summary>
    /// <param name="encrypted_string"></param>
    /// <returns></returns>
    public string DValue(string? encrypted_string)
    {
        try
        {
            // checksum out
            var as_array = encrypted_string?.Split(new[] { '-' }, 2);
            // Split keeps only the first dash as the separator, so the checksum is everything
            // before it. The even-length test has to come before _Chunkify, whose Substring would
            // throw on an odd trailing character.
            if (as_array?.Length == 2 && as_array[1].Length > 0 && as_array[1].Length % 2 == 0) // IMPORTANT: has to be an even number of characters
            {
                // convert string to multiple 2 character strings
                var encrypted_chars = _Chunkify(as_array[1], 2);
                char i = '\0';
                var decrypt = new StringBuilder();
                int sum = 0;
                foreach (string ascii_character in encrypted_chars)
                {
                    if (int.TryParse(ascii_character, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int as_int))
                    {
                        // An "FF" chunk (255) only adds to i and waits. The next chunk below 255
                        // completes the code, which then has its 1-based position (decrypt.Length
                        // + 1) taken off before it is appended and summed.
                        i = (char)(i + as_int);
                        if (as_int < 255)
                        {
                            i = (char)(i - (decrypt.Length + 1));
                            decrypt.Append(i);
                            sum += i;
                            i = '\0';
                        }
                    }
                    else
                    {
                        // unable to decrypt
                        return string.Empty;
                    }
                }
                // test checksum
                if(int.TryParse(as_array[0], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int checksum) && checksum == sum)
                {
                    return decrypt.ToString();
                }
                return string.Empty;
            }
            // unable to decrypt
            return string.Empty;
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Yields consecutive pieces lazily; the length of value must be a multiple of chunk_size or
    /// the last Substring throws.
    /// </summary>
    internal static IEnumerable<string> _Chunkify(string value, int chunk_size)
    {
        for (int i = 0; i < value.Length; i += chunk_size)
        {
            yield return value.Substring(i, chunk_size);
        }
    }
}
