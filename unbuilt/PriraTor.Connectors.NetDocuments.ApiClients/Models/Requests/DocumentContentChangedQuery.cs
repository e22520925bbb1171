/*
 * Collects the optional settings for a content-change request into a dictionary of request
 * parameters. GenerateDictionary makes an empty dictionary and hands it to AppendTo, which adds an
 * entry only for each bool that is non-null and each string that is non-empty.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models.Requests
{
    public class DocumentContentChangedQuery : IRequest
    {
        public bool? AddToRecent { get; set; }

        public bool? Checkout { get; set; }

        public string Extension { get; set; }

        public bool? Official { get; set; }

        public string VersionName { get; set; }

        public string VersionDescription { get; set; }

        /// <summary>
        /// Generate a key value pair of this Object.
        /// </summary>
        /// <returns>Dictionary&lt;System.String, System.Object&gt;.</returns>
        public Dictionary<string, object> GenerateDictionary()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            AppendTo(dictionary);
            return dictionary;
        }

        /// <summary>
        /// Uses Dictionary.Add, so a key already in the passed dictionary, such as from calling
        /// AppendTo twice on it, throws ArgumentException.
        /// </summary>
        public void AppendTo(Dictionary<string, object> dictionary)
        {
            if (AddToRecent != null)
            {
                // Boxing the nullable bool stores a plain true or false, never null.
                dictionary.Add("addToRecent", AddToRecent);
            }
            if (Checkout != null)
            {
                dictionary.Add("checkOut", Checkout);
            }

            if (!string.IsNullOrEmpty(Extension))
            {
                dictionary.Add("extension", Extension);
            }
            if (Official != null)
            {
                dictionary.Add("official", Official);
            }
            // An empty string counts as unset, so "" is never sent; the key is vername, not the
            // property name.
            if (!string.IsNullOrEmpty(VersionName))
            {
                dictionary.Add("vername", VersionName);
            }
            if (!string.IsNullOrEmpty(VersionDescription))
            {
                dictionary.Add("versiondescription", VersionDescription);
            }
        }
    }
}
