using System.Security;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    public static class StringExtensions
    {
        /// <summary>
        /// A read-only SecureString holding the text (empty for null).
        /// </summary>
        public static SecureString ToSecureString(this string text)
        {
            var secure = new SecureString();
            foreach (var c in text ?? "")
                secure.AppendChar(c);
            secure.MakeReadOnly();
            return secure;
        }
    }
}
