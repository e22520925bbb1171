/*
 * Holds the name and description for a new version and turns them into request parameters, with
 * GenerateDictionary filling a fresh dictionary through AppendTo.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models.Requests
{
    public class DocumentNewVersionBody : IRequest
    {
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

        public void AppendTo(Dictionary<string, object> dictionary)
        {
            if (!string.IsNullOrEmpty(VersionName))
            {
                dictionary.Add("vername", VersionName);
            }

            if (!string.IsNullOrEmpty(VersionDescription))
            {
                // Null or empty values are left out, so with both fields unset the dictionary
                // stays empty; this key is version_description, unlike versiondescription in the
                // content-change query.
                dictionary.Add("version_description", VersionDescription);
            }
        }
    }
}
