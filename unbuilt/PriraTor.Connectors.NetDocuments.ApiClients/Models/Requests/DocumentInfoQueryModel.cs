using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models.Requests
{
    /// <summary>
    /// DocumentInfoQueryModel
    /// </summary>
    [DataContract]
    public class DocumentInfoQueryModel : IRequest
    {
        /// <summary>
        /// Flag that indicates that document info can be returned from a closed cabinet. Defaults to false.
        /// </summary>
        public bool? AllowClosed { get; set; }

        /// <summary>
        /// Flag that specifies whether to update the recently used attributes on this document. Defaults to false.
        /// </summary>
        public bool? UpdateRecentAttributes { get; set; }

        /// <summary>
        /// Generate a key value pair of this Object.
        /// </summary>
        /// <returns>Dictionary&lt;System.String, System.Object&gt;.</returns>
        public Dictionary<string, object> GenerateDictionary()
        {
            // Builds only the two optional query flags. If neither is set, the result is an empty
            // dictionary.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            AppendTo(dictionary);
            return dictionary;
        }

        /// <summary>
        /// Adds the query flags to the caller's dictionary. A key that is already present makes Add
        /// throw.
        /// </summary>
        public void AppendTo(Dictionary<string, object> dictionary)
        {
            if (AllowClosed != null)
            {
                dictionary.Add("allowClosed", AllowClosed);
            }

            if (UpdateRecentAttributes != null)
            {
                // The wire key "updaterecentattributes" is all lowercase, unlike
                // "updateRecentAttributes" in DocumentCreate.
                dictionary.Add("updaterecentattributes", UpdateRecentAttributes);
            }
        }
    }
}
