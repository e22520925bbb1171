/*
 * Builds a self-signed RSA server certificate with BouncyCastle and returns it as an
 * X509Certificate2 that holds its private key. CreateSelfSignedCertificate makes one random
 * source, a key pair and a serial number. GenerateCertificate then fills an X509 v3 generator with
 * names, validity, key and extensions and signs it. ConvertCertificate passes the result through
 * an in-memory PKCS#12 store to produce the .NET type.
 */
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Prng;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;
using Org.BouncyCastle.X509;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace PriraTor.WebServices.Utils.Http
{
    public static class SslCertificate
    {
        /// <summary>
        /// Create a Self Signed SSL Certificate
        /// </summary>
        /// <param name="create_options"> <see cref="CreateSslCertificateOptions"/> </param>
        /// <returns> A Self Signed Certificate </returns>
        public static X509Certificate2 CreateSelfSignedCertificate(CreateSslCertificateOptions create_options)
        {
            // This one random source is shared by key generation, serial number creation, signing
            // and PKCS#12 encryption.
            SecureRandom random = new SecureRandom(new CryptoApiRandomGenerator());

            // The key size is 2048 bits. This one key pair serves as both subject key and issuer
            // key.
            AsymmetricCipherKeyPair subject_key_pair = GenerateKeyPair(random, 2048);

            BigInteger serial_number = GenerateSerialNumber(random);

            // The name, key pair and serial number are passed as both subject and issuer values,
            // so the issuer DN equals the subject DN and the certificate is signed with its own
            // private key. The false argument marks it as not a CA, and server authentication is
            // the only extended usage.
            X509Certificate certificate = GenerateCertificate(random, create_options.SubjectName, subject_key_pair, serial_number, create_options.SubjectAlternativeNames, create_options.SubjectName, subject_key_pair, serial_number, false, create_options.ExpiryDateUtc, new[] { KeyPurposeID.IdKPServerAuth });

            return ConvertCertificate(certificate, subject_key_pair, random, create_options.Password);
        }

        private static X509Certificate GenerateCertificate(SecureRandom random, string subject_name, AsymmetricCipherKeyPair subject_key_pair, BigInteger subject_serial_number, IEnumerable<string> subject_alternative_names, string issuer_name, AsymmetricCipherKeyPair issuer_key_pair, BigInteger issuer_serial_number, bool is_certificate_authority, DateTime expiry_date_utc, IEnumerable<KeyPurposeID> usages)
        {
            X509V3CertificateGenerator certificate_generator = new X509V3CertificateGenerator();

            certificate_generator.SetSerialNumber(subject_serial_number);

            X509Name issuer_distinguished_name = new X509Name(issuer_name);

            certificate_generator.SetIssuerDN(issuer_distinguished_name);

            X509Name subject_distinguished_name = new X509Name(subject_name);

            certificate_generator.SetSubjectDN(subject_distinguished_name);

            // Validity starts at midnight UTC of the current day. A certificate made at 15:00 UTC
            // is therefore valid from 00:00 that day. The caller's expiry date is used unchanged.
            certificate_generator.SetNotBefore(DateTime.UtcNow.Date);

            certificate_generator.SetNotAfter(expiry_date_utc);

            certificate_generator.SetPublicKey(subject_key_pair.Public);

            AddAuthorityKeyIdentifier(certificate_generator, issuer_distinguished_name, issuer_key_pair, issuer_serial_number);

            AddSubjectKeyIdentifier(certificate_generator, subject_key_pair);

            AddBasicConstraints(certificate_generator, is_certificate_authority);

            // When the usages or alternative names are null or empty, that extension is left out
            // entirely rather than added empty.
            if (usages is not null && usages.Any())
            {
                AddExtendedKeyUsage(certificate_generator, usages);
            }

            if (subject_alternative_names is not null && subject_alternative_names.Any())
            {
                AddSubjectAlternativeNames(certificate_generator, subject_alternative_names);
            }

            // The signature uses SHA-256 with RSA and the issuer's private key, which here is the
            // subject's own key.
            Asn1SignatureFactory signature_factory = new Asn1SignatureFactory("SHA256WithRSA", issuer_key_pair.Private, random);

            return certificate_generator.Generate(signature_factory);
        }

        private static BigInteger GenerateSerialNumber(SecureRandom random)
        {
            // The serial number is a random value between 1 and long.MaxValue, so it is never zero
            // or negative.
            return BigIntegers.CreateRandomInRange(BigInteger.One, BigInteger.ValueOf(long.MaxValue), random);
        }

        private static AsymmetricCipherKeyPair GenerateKeyPair(SecureRandom random, int strength)
        {
            KeyGenerationParameters key_generation_parameters = new KeyGenerationParameters(random, strength);

            RsaKeyPairGenerator key_pair_generator = new RsaKeyPairGenerator();

            key_pair_generator.Init(key_generation_parameters);

            return key_pair_generator.GenerateKeyPair();
        }

        private static void AddAuthorityKeyIdentifier(X509V3CertificateGenerator certificate_generator, X509Name issuer_dn, AsymmetricCipherKeyPair issuer_key_pair, BigInteger issuer_serial_number)
        {
            // The issuer is identified by its public key, its DN as a general name and its serial
            // number. For a self-signed certificate, all three equal the subject's own values.
            AuthorityKeyIdentifier authority_key_identifier = new AuthorityKeyIdentifier(SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(issuer_key_pair.Public), new GeneralNames(new GeneralName(issuer_dn)), issuer_serial_number);

            certificate_generator.AddExtension(X509Extensions.AuthorityKeyIdentifier.Id, false, authority_key_identifier);
        }

        private static void AddSubjectAlternativeNames(X509V3CertificateGenerator certificate_generator, IEnumerable<string> subject_alternative_names)
        {
            // Each string becomes a DNS-type general name, and the whole list is added as one
            // non-critical extension.
            Asn1Encodable[] subject_alternative_names_array = subject_alternative_names.Select(name => new GeneralName(GeneralName.DnsName, name)).ToArray();

            DerSequence subject_alternative_names_extension = new DerSequence(subject_alternative_names_array);

            certificate_generator.AddExtension(X509Extensions.SubjectAlternativeName.Id, false, subject_alternative_names_extension);
        }

        private static void AddExtendedKeyUsage(X509V3CertificateGenerator certificate_generator, IEnumerable<KeyPurposeID> usages)
        {
            certificate_generator.AddExtension(X509Extensions.ExtendedKeyUsage.Id, false, new ExtendedKeyUsage(usages));
        }

        private static void AddBasicConstraints(X509V3CertificateGenerator certificate_generator, bool is_certificate_authority)
        {
            // This is the only extension marked critical. With false, the certificate cannot act
            // as a CA.
            certificate_generator.AddExtension(X509Extensions.BasicConstraints.Id, true, new BasicConstraints(is_certificate_authority));
        }

        private static void AddSubjectKeyIdentifier(X509V3CertificateGenerator certificate_generator, AsymmetricCipherKeyPair subject_key_pair)
        {
            SubjectKeyIdentifier subject_key_identifier_extension = new SubjectKeyIdentifier(SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(subject_key_pair.Public));

            certificate_generator.AddExtension(X509Extensions.SubjectKeyIdentifier.Id, false, subject_key_identifier_extension);
        }

        private static X509Certificate2 ConvertCertificate(X509Certificate certificate, AsymmetricCipherKeyPair subject_key_pair, SecureRandom random, string password)
        {
            Pkcs12Store store = new Pkcs12Store();

            // The subject DN string is the alias for both the certificate entry and the key entry,
            // which ties the key to its one-certificate chain.
            string friendly_name = certificate.SubjectDN.ToString();

            X509CertificateEntry certificate_entry = new X509CertificateEntry(certificate);

            store.SetCertificateEntry(friendly_name, certificate_entry);

            store.SetKeyEntry(friendly_name, new AsymmetricKeyEntry(subject_key_pair.Private), new[] { certificate_entry });

            using MemoryStream stream = new MemoryStream();

            // When the password is null, null is passed through rather than calling ToCharArray.
            store.Save(stream, password?.ToCharArray(), random);

            // Exportable allows the private key to be exported again, for example by
            // SaveCertificateTo. PersistKeySet keeps the imported key in the key store rather than
            // deleting it when the certificate is disposed.
            return X509CertificateLoader.LoadPkcs12(stream.ToArray(), password, X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
        }

        private static void SaveCertificateTo(X509Certificate2 certificate, string password, string file_path)
        {
            //Save certificate and private key

            byte[] bytes = certificate.Export(X509ContentType.Pfx, password);

            // Any existing file at this path is overwritten.
            File.WriteAllBytes(file_path, bytes);
        }
    }
}
