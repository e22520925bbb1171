/*
 * Stateless helpers shared by the library: the plugin type names, XML-style encoding and decoding
 * of column names, URL joining and comparing, document name checks, building a NetworkCredential
 * from ConnectionSettings, and converting SPTerm sequences to and from taxonomy field text. Each
 * method works only on its arguments. HiddenFieldValueToTermInfoArray parses the format that
 * TermInfoArrayToHiddenFieldValue writes.
 */
using System;
using System.Net;
using System.Xml;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.SharePoint2013.Library.Taxonomy;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    public static class SPHelper
    {

        #region Generic Types

         /// <summary>
         /// These strings match what SPColumn.PluginType returns, so its results can be compared
         /// with them.
         /// </summary>
         public const string TEXT_TYPE = "Text";
         public const string MULTILINE_TYPE = "Multi-line Text";
         public const string NUMBER_TYPE = "Number";
         public const string CURRENCY_TYPE = "Currency";
         public const string DATE_TYPE = "Date";
         public const string DATETIME_TYPE = "Date & Time";
         public const string BOOLEAN_TYPE = "Yes/No";
         public const string CHOICE_TYPE = "Choice";
         public const string MULTICHOICE_TYPE = "MultiChoice";
         public const string LOOKUP_TYPE = "Lookup";
         public const string MULTILOOKUP_TYPE = "LookupMulti";
         public const string TAXONOMY_TYPE = "TaxonomyFieldType";
         public const string TAXONOMYMULTI_TYPE = "TaxonomyFieldTypeMulti";
        #endregion
         /// <summary>
         /// Publicly available field types.
         /// </summary>
         public static string[] AllDataTypes
        {
              get
              {
                   // Builds a new array on every read, so a caller that changes its copy affects
                   // no other caller.
                   return new string[] {
                        TEXT_TYPE,
                        MULTILINE_TYPE,
                        NUMBER_TYPE,
                        CURRENCY_TYPE,
                        DATE_TYPE,
                        DATETIME_TYPE,
                        BOOLEAN_TYPE,
                        CHOICE_TYPE,
                        MULTICHOICE_TYPE,
                        LOOKUP_TYPE,
                        MULTILOOKUP_TYPE,
                        TAXONOMY_TYPE,
                        TAXONOMYMULTI_TYPE,
                   };
              }
         }

        /// <summary>
        /// Decodes a SharePoint-encoded column name using XmlConvert
        /// </summary>
        /// <param name="column_name"></param>
        public static string DecodeColumnName(string column_name)
		{
            // Reverses _xHHHH_ escapes, so "My_x0020_Col" becomes "My Col"; names without escapes
            // come back unchanged.
            return XmlConvert.DecodeName(column_name);
		}

        /// <summary>
        /// String encodes a column name
        /// </summary>
        /// <param name="column_name"></param>
        public static string EncodeColumnName(string column_name)
        {
            // To be backwards compatible with SharePoint encoding, we'll want to make sure all encoded text with the _x0000_ format are lowercase
            return Regex.Replace(XmlConvert.EncodeLocalName(column_name), "_x[a-zA-Z0-9]{4}_", (match) =>
            {
                // Lowercases each escape, so an asterisk encoded as "_x002A_" comes out as
                // "_x002a_"; escapes made only of digits, such as "_x0020_", are unchanged.
                return match.Value.ToLowerInvariant();
            });
        }

        /// <summary>
        /// Gets a SharePoint-friendly file path from a document url
        /// </summary>
        /// <param name="document_url"></param>
        public static string FileRefFromURL(string document_url)
        {
            var destination_uri = new Uri(document_url);
            // Uri throws on a relative or malformed address. LocalPath unescapes the path, so
            // "%20" becomes a space, and only the leading slashes are trimmed: a path
            // "/sites/a/Doc.docx" gives "sites/a/Doc.docx".
            return destination_uri.LocalPath.TrimStart(new char[] { '/' });
        }

        /// <summary>
        /// Join two parts of a URL together with a single slash between them
        /// </summary>
        /// <param name="part1"></param>
        /// <param name="part2"></param>
        public static string UrlJoin(string part1, string part2)
		{
			// Trailing slashes of the first part and leading slashes of the second are removed
			// first, so "a/" and "/b" give "a/b"; two empty parts give "/".
			part1 = Regex.Replace(part1, "/*$", "");
			part2 = Regex.Replace(part2, "^/*", "");

			return String.Format("{0}/{1}", part1, part2);
		}

        /// <summary>
        /// Determines if a file name is valid for a document library
        /// </summary>
        /// <param name="document_name"></param>
        public static bool IsDocumentNameValid(string document_name)
        {
            // Any one of # % & * : < > ? / { | } ~ anywhere in the name rejects it.
            if (Regex.IsMatch(document_name, "[#%&*:<>?\\/{|}~]+"))
			{
				return false;
			}
			else if (Regex.IsMatch(document_name, @"^\.|\.$"))
			{
				// A name that starts or ends with a dot, such as ".doc" or "report.", is rejected.
				return false;
			}
			else if (Regex.IsMatch(document_name, @"\.{2,}"))
			{
				// Two or more dots in a row, such as "a..b", are rejected.
				return false;
			}

            return true;
        }

		/// <summary>
		/// Trailing slashes are ignored and case is compared with the current culture, so
		/// "/Sites/A/" equals "/sites/a".
		/// </summary>
		public static bool IsUrlEqual(string url1, string url2)
		{
			// remove any trailing slashes on the end of the URL
			url1 = url1.TrimEnd(new char[] { '/' });
			url2 = url2.TrimEnd(new char[] { '/' });

			return String.Equals(url1, url2, StringComparison.CurrentCultureIgnoreCase);
		}

        /// <summary>
        /// Username, password and domain all empty give the current process's default credentials.
        /// Username and password without a domain give a two-part credential, and adding a domain
        /// gives a three-part one. Any other mix, such as a username with an empty password,
        /// matches none of the checks and returns null. At most one check can match, so the order
        /// of the checks does not matter.
        /// </summary>
        public static NetworkCredential CreateNetworkCredential(ConnectionSettings connection_options, IContextBase logger)
        {
            NetworkCredential credential = null;

            if (connection_options.Username + connection_options.Password + connection_options.Domain == "")
            {
                logger.LogDebugMessage(LogLevel.Debug, "Using default credentials");
                credential = CredentialCache.DefaultNetworkCredentials;
            }

            if (connection_options.Username != "" && connection_options.Password != "" && connection_options.Domain == "")
            {
                logger.LogDebugMessage(LogLevel.Debug, "Creating credentials from username & password");
                credential = new NetworkCredential(connection_options.Username, connection_options.Password);
            }

            if (connection_options.Username != "" && connection_options.Password != "" && connection_options.Domain != "")
            {
                logger.LogDebugMessage(LogLevel.Debug, "Creating credentials from username, password & domain");
                credential = new NetworkCredential(connection_options.Username, connection_options.Password, connection_options.Domain);
            }
            return credential;
        }

        /// <summary>
        /// Joins term names with ";", so terms A and B give "A;B"; null or no terms give "".
        /// </summary>
        public static string TermInfoArrayToUserFieldValue(IEnumerable<SPTerm> terms)
        {
            List<string> names = new List<string>();
            if (terms != null)
            {
               foreach(SPTerm term in terms)
               {
                   names.Add(term.Name);
               }
            }
            return String.Join(";", names);
        }

        public static string TermInfoArrayToHiddenFieldValue(IEnumerable<SPTerm> terms)
        {
            List<string> terms_text = new List<string>();

            if (terms != null)
            {
                foreach (SPTerm term in terms)
                {
                    // Each term becomes "-1;#Name|TermId" and terms are joined with ";", so two
                    // terms give "-1;#A|id1;-1;#B|id2".
                    terms_text.Add(String.Format("-1;#{0}|{1}", term.Name, term.TermId));
                }
            }
            return String.Join(";", terms_text);
        }

        public static IEnumerable<SPTerm> HiddenFieldValueToTermInfoArray(string field_value, Guid term_set_id)
        {
            List<SPTerm> return_value = new List<SPTerm>();
            
            if (!String.IsNullOrEmpty(field_value))
            {
                // Removes every "-1;#" marker and then splits on ";". Each piece must be exactly
                // Name|Guid: any other piece, including an empty one, throws, and so does a Guid
                // that does not parse.
                field_value = field_value.Replace("-1;#", "");
                foreach (string term_value in field_value.Split(';'))
                {
                    string[] term_value_parts = term_value.Split('|');
                    if (term_value_parts.Length != 2)
                    {
                        throw new Exception("Term value is invalid. Expecting format '-1;#TermName|TermId'");
                    }
                    // Every term gets the term set id passed in, not one read from the text.
                    SPTerm new_term = new SPTerm()
                    {
                        Name = term_value_parts[0],
                        TermId = new Guid(term_value_parts[1]),
                        TermSetId = term_set_id
                    };
                    return_value.Add(new_term);
                }
            }
            return return_value;
        }
    }
}
