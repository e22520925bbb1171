/*
 * Applies one of four password transforms to every password-editor setting in a sequence, changing
 * the values in place: Base64 encode or decode, or AES encrypt or decrypt. Each public method only
 * picks the transform, and the shared loop does the filtering and the writing.
 */
using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Contracts.V1.Models.Types;
using PriraTor.IntegrationServices.Infrastructure.Encryption;
using System.Text;

namespace PriraTor.IntegrationServices.Core
{
    internal static class SettingsUtil
    {
        /// <summary>
        /// Matches the signatures of the PasswordEncoder and PasswordEncryptor methods, so they can
        /// be passed as method groups.
        /// </summary>
        private delegate string? Transform(string? text, Encoding encoding);

        public static void EncodePasswordValues(IEnumerable<Setting>? settings, Encoding encoding)
        {
            TransformPasswordValues(settings, PasswordEncoder.Base64Encode, encoding);
        }

        public static void DecodePasswordValues(IEnumerable<Setting>? settings, Encoding encoding)
        {
            TransformPasswordValues(settings, PasswordEncoder.Base64Decode, encoding);
        }

        public static void EncryptPasswordValues(IEnumerable<Setting>? settings, Encoding encoding)
        {
            TransformPasswordValues(settings, PasswordEncryptor.AesEncrypt, encoding);
        }

        public static void DecryptPasswordValues(IEnumerable<Setting>? settings, Encoding encoding)
        {
            TransformPasswordValues(settings, PasswordEncryptor.AesDecrypt, encoding);
        }

        private static void TransformPasswordValues(IEnumerable<Setting>? settings, Transform transform, Encoding encoding)
        {
            if (settings is null)
                return;

            // Values are written onto the objects the enumeration yields, so the caller must pass
            // a sequence whose items it keeps, such as a list. Only Password-editor settings
            // change, and a null result is stored as an empty string.
            foreach (var setting in settings)
                if (setting.SettingEditor == SettingEditors.Password)
                    setting.Value = transform(setting.Value, encoding) ?? string.Empty;
        }
    }
}
