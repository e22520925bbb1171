using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models.Requests
{
    /// <summary>
    /// DocumentCheckin
    /// </summary>
    public class DocumentCheckin : IRequest
    {
        /// <summary>
        /// The is the Id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The optional extension of the file. If not specified, the extension is retrieved from the server. If the user wanted to explicitly set the extension, they could do this by specifying an extension here. If the user specifies an extension then it is checked to ensure it is a valid ND file type.
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// Flag that indicates that the document shall be added to the recent documents list.
        /// </summary>
        public bool? AddToRecent { get; set; }

        /// <summary>
        /// Flag to optionally suppress change notifications.
        /// </summary>
        public bool Notify { get => _notify ?? false; set => _notify = value; }

        private bool? _notify;


        /// <summary>
        /// Generate a key value pair of this Object.
        /// </summary>
        /// <returns>Dictionary&lt;System.String, System.Object&gt;.</returns>
        public Dictionary<string, object> GenerateDictionary()
        {
            // A fresh dictionary is used so the "action" key added by AppendTo cannot collide with
            // an existing key.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            AppendTo(dictionary);
            return dictionary;
        }

        /// <summary>
        /// Adds the check-in parameters to a caller-owned dictionary. Dictionary.Add throws
        /// ArgumentException if any key, such as "action", is already present, so call this at most
        /// once per dictionary.
        /// </summary>
        public void AppendTo(Dictionary<string, object> dictionary)
        {
            dictionary.Add("action", "checkin");
            if (!string.IsNullOrEmpty(Id))
            {
                dictionary.Add("id", Id);
            }

            if (!string.IsNullOrEmpty(Extension))
            {
                dictionary.Add("extension", Extension);
            }

            // Only a non-null value is sent, which leaves the server default in effect when
            // AddToRecent is unset.
            if (AddToRecent != null)
            {
                dictionary.Add("addToRecent", AddToRecent);
            }

            // Notify is only sent once it has been set, which leaves the server default in effect otherwise.
            if (_notify != null)
            {
                dictionary.Add("notify", Notify);
            }
        }
    }
}
