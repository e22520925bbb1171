using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models.Requests
{
    /// <summary>
    /// Document Copy
    /// </summary>
    public class DocumentCopy : IRequest
    {

        /// <summary>
        /// Identification of the Released document that you want to copy.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The cabinet identification for the document that you want to copy. If version is specified also cabinet must be specified.
        /// </summary>
        public string Cabinet { get; set; }

        /// <summary>
        /// The version of the document that you want to copy. If specified, cabinet must also be specified. Assumes this is a released document. If omitted the released document is copied.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Destination WS or cabinet. Optional and if not specified, the copy goes to the same destinations as the original.
        /// </summary>
        public string Destination { get; set; }

        /// <summary>
        /// Name to give the copy. Optional and defaults to the same name as the original document.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Flag that indicates whether the copy should be added to the recent document list
        /// </summary>
        public bool? AddToRecent { get; set; }

        /// <summary>
        /// Flag that denotes whether a document name should be sanitised. Default is false.
        /// </summary>
        public bool? SanitiseName { get; set; }


        /// <summary>
        /// bool? Specify true to preserve ACL status with parent workspace during copy. Obtained by concatenating system and version controlled strings for a document or version in the fields "DocInfo.Security.Rights.AclBizSecurity[SECCAT_SECMGR=TRUE].value" and "DocInfo.Security.Rights.AclBizSecurity[SECCAT_SECMGR=TRUE][SECCAT_HISTORYID=TRUE].value"
        /// </summary>
        public bool? PreserveAclStatus { get; set; }

        /// <summary>
        /// Generate a key value pair of this Object.
        /// </summary>
        /// <returns>Dictionary&lt;System.String, System.Object&gt;.</returns>
        public Dictionary<string, object> GenerateDictionary()
        {
            // Starts from an empty dictionary so the fixed "action" entry cannot clash with
            // another key.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            AppendTo(dictionary);
            return dictionary;
        }

        /// <summary>
        /// Adds the copy parameters. The rule that Version requires Cabinet is not checked here, so
        /// a Version sent without a Cabinet reaches the service as given. Dictionary.Add throws if
        /// any key already exists.
        /// </summary>
        public void AppendTo(Dictionary<string, object> dictionary)
        {
            dictionary.Add("action", "copy");
            // Empty strings are treated like null and omitted. This means an empty Id produces a
            // request with only "action" plus any flags that are set.
            if (!string.IsNullOrEmpty(Id))
            {
                dictionary.Add("id", Id);
            }

            if (!string.IsNullOrEmpty(Cabinet))
            {
                dictionary.Add("cabinet", Cabinet);
            }
            if (!string.IsNullOrEmpty(Version))
            {
                dictionary.Add("version", Version);
            }
            if (!string.IsNullOrEmpty(Destination))
            {
                dictionary.Add("destination", Destination);
            }
            if (!string.IsNullOrEmpty(Name))
            {
                dictionary.Add("name", Name);
            }
            if (AddToRecent != null)
            {
                dictionary.Add("addToRecent", AddToRecent);
            }
            // The property is spelled SanitiseName, but the wire key is "sanitizeName" with a z.
            // Keep the key exactly as it is.
            if (SanitiseName != null)
            {
                dictionary.Add("sanitizeName", SanitiseName);
            }
            // Null means the flag is not sent at all, so the server decides the ACL handling
            // itself; an explicit false is sent as false.
            if (PreserveAclStatus != null)
            {
                dictionary.Add("preserveAclStatus", PreserveAclStatus);
            }
        }

    }
}
