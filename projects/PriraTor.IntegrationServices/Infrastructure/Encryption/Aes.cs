using System.Text;

namespace PriraTor.IntegrationServices.Infrastructure.Encryption;

/// <summary>
/// AES (CBC, PKCS7 padding) of text in the given encoding, with the caller's key and IV.
/// </summary>
internal static class Aes
{
    public static byte[] Encrypt(string text, byte[] key, byte[] iv, Encoding encoding)
    {
        using var aes = System.Security.Cryptography.Aes.Create();
        aes.Key = key;
        return aes.EncryptCbc(encoding.GetBytes(text), iv);
    }

    public static string Decrypt(byte[] data, byte[] key, byte[] iv, Encoding encoding)
    {
        using var aes = System.Security.Cryptography.Aes.Create();
        aes.Key = key;
        return encoding.GetString(aes.DecryptCbc(data, iv));
    }
}
