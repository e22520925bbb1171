/*
 * Input for SslCertificate.CreateSelfSignedCertificate: the subject name, DNS alternative names,
 * expiry date and an optional password.
 */
namespace PriraTor.WebServices.Utils.Http
{
    public class CreateSslCertificateOptions
    {
        public string SubjectName { get; }
        public string[] SubjectAlternativeNames { get; }
        public DateTime ExpiryDateUtc { get; }
        public string Password { get; }

        /// <summary>
        /// If the password is omitted, it stays null and the PKCS#12 data is saved and loaded
        /// without one.
        /// </summary>
        public CreateSslCertificateOptions(string subject_name, string[] subject_alternative_names, DateTime exipiry_date_utc, string password = null)
        {
            SubjectName = subject_name;
            SubjectAlternativeNames = subject_alternative_names;
            ExpiryDateUtc = exipiry_date_utc;
            Password = password;
        }

    }
}
