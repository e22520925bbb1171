using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models.Requests
{
    /// <summary>
    /// Builds the check-out request parameters. Optional members that are null or empty are left
    /// out, so the server applies its own defaults, for example the any_current version.
    /// </summary>
    public class DocumentCheckout : IRequest
    {
        /// <summary>
        /// The document identification
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Optional comments that can be recorded in the document history.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Optional flag that specifies whether the file content should be returned as part of the response. Defaults to false. Setting the value to false may be considerably faster.
        /// </summary>
        public bool? Download { get; set; }

        /// <summary>
        /// Optional flag that specifies whether the document should be added to the user&#39;s recent list.
        /// </summary>
        public bool? AddToRecent { get; set; }

        /// <summary>
        /// The version to check out. Pass any_latest to check out the latest version of any kind. Pass an int and the version with that version number will be checked out.If not specified any_current will be used which means that the current attached version will be used, which might be an unofficial version.
        /// </summary>
        public string Version { get; set; }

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
        /// Appends to the caller's dictionary. Dictionary.Add throws if a key such as "action"
        /// already exists, so do not combine this with another request that also sets "action".
        /// </summary>
        public void AppendTo(Dictionary<string, object> dictionary)
        {
            dictionary.Add("action", "checkout");
            if (!string.IsNullOrEmpty(Id))
            {
                dictionary.Add("id", Id);
            }

            if (!string.IsNullOrEmpty(Comment))
            {
                dictionary.Add("comment", Comment);
            }

            // The nullable flags are sent only when set. An explicit false is still sent, which is
            // different from leaving the flag out.
            if (Download != null)
            {
                dictionary.Add("download", Download);
            }
            if (AddToRecent != null)
            {
                dictionary.Add("addToRecent", AddToRecent);
            }
            // Version is passed through as a string, so both a number and any_latest are accepted
            // as they stand.
            if (!string.IsNullOrEmpty(Version))
            {
                dictionary.Add("version", Version);
            }
        }
    }
}
