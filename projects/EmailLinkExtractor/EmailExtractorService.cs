/*
 * Turns a raw MIME email into a direct invoice PDF download URL. GetUrl parses the stream into an
 * EmailExtractorData holding the subject and a URL-decoded body. GetUrlFromEmail then looks for a
 * known provider host in that body and hands off to the matching routine, which finds or rebuilds
 * the PDF link. Unrecognised emails yield an empty string. The MYOB and Invoice Simple routines
 * throw when required parts are missing, and Invoice Simple also fetches a web page.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;
using MimeKit;

namespace PriraTor.Connectors.EmailLinkExtractor
{
    class EmailExtractorService
    {
        /// <summary>
        /// Must equal the named group in the MYOB regex, because the captured invoice number is
        /// read back by this name.
        /// </summary>
        private const string MYOB_INVOICE_NUMBER = "invoice_number";
        private readonly ILogger _logger;

        public EmailExtractorService(ILogger logger)
        {
            _logger = logger;
        }

        public string GetUrl(Stream email_stream)
        {
            EmailExtractorData email = GetEmailData(email_stream);

            return GetUrlFromEmail(email);
        }

        /// <summary>
        /// These are plain substring tests run in this order, and the first hit wins, so a body
        /// naming several providers goes to the earliest one.
        /// </summary>
        internal string GetUrlFromEmail(EmailExtractorData email)
        {
            _logger.LogInformation("Deciding extractor from email body");

            string body = email.Body;
            string subject = email.Subject;

            _logger.LogDebug("Subject found - " + subject);

            if (body.Contains("in.xero.com"))
            {
                _logger.LogInformation("Using Xero extractor");
                return GetXeroDownloadUrl(body);
            }
            if (body.Contains("https://nz.paydirect.myob.com/"))
            {
                _logger.LogInformation("Using NZ MYOB extractor");
                return GetMyobDownloadUrl(body, subject, "https://nz.paydirect.myob.com/");
            }
            if (body.Contains("https://paydirect.myob.com/"))
            {
                _logger.LogInformation("Using MYOB extractor");
                return GetMyobDownloadUrl(body, subject, "https://paydirect.myob.com/");
            }
            if (body.Contains("https://doc.getinvoicesimple.com"))
            {
                _logger.LogInformation("Using Invoice Simple extractor");
                return GetInvoiceSimpleUrl(body);
            }
            if (body.Contains("https://alexapi.mailforalex.com"))
            {
                _logger.LogInformation("Using Attaché extractor");
                return GetAttacheDownloadUrl(body);
            }
            // The encoded form covers links that still contain %2F after the single decode in
            // GetEmailData.
            if (body.Contains("https:%2F%2Fsquareup.com") || body.Contains("https://squareup.com"))
            {
                _logger.LogInformation("Using SquareUp extractor");
                return GetSquareUpDownloadUrl(body);
            }

            _logger.LogError("Failed to find suitable extractor");
            return String.Empty;
        }


        /// <summary>
        /// The page URL runs from the first occurrence of url_base up to "?source=", and its last
        /// path segment is the hash. For example, a page URL ending in /abc/H1 with the subject
        /// "Invoice INV-7 due" gives url_base + "download/invoice/H1/INV-7.pdf".
        /// </summary>
        private string GetMyobDownloadUrl(string body, string subject, string url_base)
        {
            _logger.LogDebug("Starting find url start");
            int url_start_index = body.IndexOf(url_base);

            int url_end_index = body.IndexOf("?source=", url_start_index);

            _logger.LogDebug("Starting substring of url");
            string url = body.Substring(url_start_index, url_end_index - url_start_index);

            _logger.LogDebug("Substring of url - " + url);

            // The number must be followed by whitespace or a semicolon, so a number at the very
            // end of the text, or one followed by other punctuation, is not captured. The subject
            // is tried before the body.
            var regex = new Regex("[Ii]nvoice (?<invoice_number>[A-Z0-9_-]+)(?=(\\s|;))");
            String invoice_number;

            if (regex.IsMatch(subject))
            {
                invoice_number = regex.Match(subject).Groups[MYOB_INVOICE_NUMBER].Value;
                _logger.LogDebug("Substring of subject - " + invoice_number);

                invoice_number += ".pdf";
            }
            else if (regex.IsMatch(body))
            {
                invoice_number = regex.Match(body).Groups[MYOB_INVOICE_NUMBER].Value;
                _logger.LogDebug("Substring of body - " + invoice_number);

                invoice_number += ".pdf";
            }
            else
            {
                throw new Exception("Couldn't find Invoice Number");
            }

            var hash_index = url.LastIndexOf("/") + 1;
            if (hash_index == -1)
            {
                throw new Exception("Couldn't find hash");
            }
            string hash = url.Substring(hash_index);

            var download_url = url_base + "download/invoice/" + hash + "/" + invoice_number;

            _logger.LogDebug("Complete url - " + download_url);

            return download_url;
        }

        /// <summary>
        /// Only the first match is used, because the loop returns on its first pass. The id is the
        /// final 23 characters of the match and is reissued against the Legacy document endpoint
        /// with ".pdf" appended.
        /// </summary>
        private string GetAttacheDownloadUrl(string body)
        {
            _logger.LogDebug("Xero - Body length " + body.Length);
            MatchCollection matches = Regex.Matches(body, @"https:\/\/alexapi\.mailforalex\.com\/bin\/col1234.asp\?id=[a-zA-Z0-9]{23}");
            _logger.LogDebug("Printing matches");
            foreach (Match match in matches)
            {
                _logger.LogWarning(match.ToString());
                var attache_id = match.ToString().Substring(match.Length - 23);
                return "https://alexapi.mailforalex.com/api/Document/Legacy?id=" + attache_id + ".pdf";
            }

            return String.Empty;
        }

        private string GetSquareUpDownloadUrl(string body)
        {
            _logger.LogDebug("SquareUp - Body length " + body.Length);
            // The body is unescaped again before matching. The token must be three dot-separated
            // runs of letters, digits, hyphens or underscores, and the first such link is returned
            // unchanged.
            Match match = Regex.Match(Uri.UnescapeDataString(body), @"https:\/\/squareup\.com\/invoices\/attachments\/download\/pdf\/invoice\?token=[a-zA-Z0-9-_]+\.[a-zA-Z0-9-_]+\.[a-zA-Z0-9-_]+");

            if (!match.Success)
                return String.Empty;

            return match.Value;
        }

        /// <summary>
        /// A direct DownloadPdf link is preferred. Failing that, a 40-character invoice page link
        /// gets "/Invoice/DownloadPdf" appended. If neither appears, the result is empty.
        /// </summary>
        private string GetXeroDownloadUrl(string body)
        {
            _logger.LogDebug("Xero - Body length " + body.Length);
            _logger.LogInformation("Searching for PDF download link");
            var pdf_match = Regex.Match(body, @"https:\/\/in\.xero\.com\/[a-zA-Z0-9]{40}\/Invoice\/DownloadPdf");
            if (pdf_match.Success)
            {
                _logger.LogInformation("Found PDF download link: {Url}", pdf_match.Value);
                return pdf_match.Value;
            }

            _logger.LogInformation("Searching for invoice page link");
            var invoice_match = Regex.Match(body, @"https:\/\/in\.xero\.com\/[a-zA-Z0-9]{40}");
            if (invoice_match.Success)
            {
                _logger.LogInformation("Found invoice page link: {Url}", invoice_match.Value);
                var pdf_download_link = invoice_match.Value + "/Invoice/DownloadPdf";
                _logger.LogInformation("PDF download link = {Url}", pdf_download_link);
                return pdf_download_link;
            }

            return string.Empty;
        }

        /// <summary>
        /// This routine makes a synchronous network request: it downloads the invoice page and
        /// searches its HTML for a link on a pdf or pdfN subdomain. A missing page link throws,
        /// WebClient download errors propagate, and a page without a PDF link gives an empty
        /// string.
        /// </summary>
        private string GetInvoiceSimpleUrl(string body)
        {
            _logger.LogDebug("Invoice Simple - Body length " + body.Length);
            _logger.LogInformation("Searching for invoice page link");
            var invoice_match = Regex.Match(body, @"https:\/\/doc\.getinvoicesimple\.com\/v\/[a-z0-9]+\/[A-Z0-9]+");
            if (!invoice_match.Success)
            {
                throw new Exception("Could not find invoice page link");
            }

            using (WebClient webclient = new WebClient())
            {
                var content = webclient.DownloadString(invoice_match.Value);
                var pdf_match = Regex.Match(content, @"https:\/\/pdf\d?\.invoicesimple\.com\/[a-zA-Z0-9]+\.pdf");
                if (pdf_match.Success)
                {
                    return pdf_match.Value;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Loading the message consumes email_stream. The HTML body is preferred over the text
        /// body, and a message with neither leaves the body empty.
        /// </summary>
        private EmailExtractorData GetEmailData(Stream email_stream)
        {
            EmailExtractorData email = new EmailExtractorData();

            using (MimeMessage message = MimeMessage.Load(email_stream))
            {
                email.Subject = message.Subject;

                string body = string.Empty;
                if(message.HtmlBody != null)
                {
                    _logger.LogDebug("Using html body");
                    body = message.HtmlBody;
                }
                else if (message.TextBody != null)
                {
                    _logger.LogDebug("Using text body");
                    body = message.TextBody;
                }

                // HttpUtility.UrlDecode turns %xx sequences into characters and '+' into a space.
                // This is what lets the plain substring checks and patterns above see encoded
                // links.
                email.Body = System.Web.HttpUtility.UrlDecode(body);

                return email;
            }
        }
    }

    /// <summary>
    /// Carries only the subject and the decoded body between parsing and provider selection.
    /// </summary>
    class EmailExtractorData
    {
        public string Body { get; set; }
        public string Subject { get; set; }
    }
}
