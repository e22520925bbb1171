using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models.Requests
{
	/// <summary>
	/// DocumentCreate
	/// </summary>
	public class DocumentCreate : IRequest
    {

		/// <summary>
		/// If defined, this ACL is copied to the new document. If specified, an entry here is essentially the same as calling Patch Document: Document Access Control List after the document has been created.
		/// cid:acl_all Everyone who can see the Cabinet can see this.  This is usually cabinet default...
		/// </summary>
		public string Acl { get; set; }

        /// <summary>
        /// Specify how the ACL of the newly created document relates to the ACL of its parent workspace.Possible values are:\	&quot;inherit&quot; (default) causes the document&#39;s ACL to be inherited from its parent workspace; whether from the workspace as it was when profiled, or it it later moves from one workspace to another, the document&#39;s ACL will be updated to the new workspace&#39;s ACL.This inheritance will not transfer to a sub-folder of the workspace.\	&quot;copy&quot; will cause a snapshot of the workspace&#39;s ACL to be copied upon profiling, and will not update if the document moves to a different workspace;\	&quot;independent&quot; will cause the document to have an ACL that is its own, and will not change with the workspace.
        /// </summary>
        public string AclStatus { get; set; }

        /// <summary>
        /// Flag indicating whether the document should be added to the Users recent documents list.
        /// </summary>
        public bool? AddToRecent { get; set; }

        /// <summary>
        /// Flag that indicates that the document review dates should be added to the user&#39;s recent document review dates list.Requires use of the &quot;destination&quot; parameter.
        /// </summary>
        public bool? AddToRecentLocations { get; set; }

        /// <summary>
        /// Flag that indicates that the document itself can be added to a closed cabinet.Defaults to false.
        /// </summary>
        public bool? AllowClosed { get; set; }

        /// <summary>
        /// The cabinet id of where the document should be added.
        /// </summary>
        public string Cabinet { get; set; }

        /// <summary>
        /// Deprecated, use cabinet.
        /// Can use a folder or workspace. {cabinetId}/{relative path}.
        /// </summary>
        public string Destination { get; set; }

        /// <summary>
        /// Optional email info.Can leave blank and add to the Default cabinet if you don&#39;t want to file it.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The extension of the file.A valid ND extension will be set as the new document type.If no extension is provided it will be set to the default extension for the cabinet.If an invalid file type is provided it will force the document to the default file type for the cabinet.
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// Flag indicating whether the query should fail on Partial Profile attribute failure. Default is true.
        /// </summary>
        public bool? FailOnError { get; set; }

        /// <summary>
        /// Flag indicating whether to ignore any IUG settings. If not specified the IUG overrides are used. If true the override in IUG are ignored.
        /// </summary>
        public bool? IgnoreIug { get; set; }

        /// <summary>
        /// Modified date/date created
        /// </summary>
        public string Modified { get; set; }

        /// <summary>
        /// The name of the file as it should be shown in ND.This can be any name - no extension will be added to the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Flag indicating if only these Profile parameters are profiled with this DocumentCreate request. Then the user can choose to fill out other attributes, or do not fill out and force them to default to cabinet values for the non partial profile items. Default is false.
        /// </summary>
        public bool? PartialProfiling { get; set; }

        /// <summary>
        /// An array of name / value pairs for profile attributes for any extended attribute. { &quot;id&quot;: &quot;DocAttrText01&quot;, &quot;val&quot;: &quot;CardTitle&quot;}
        /// </summary>
        public List<CustomAttributeInfoModel> Profile { get; set; }

        /// <summary>
        /// The return type to indicate whether the document is to be returned with the response, as a url or to not be returned at all means      &quot;none&quot; means no document returned;&quot;document&quot; means return document; &quot;url&quot; returns URL of document
        /// </summary>
        public string ReturnValue { get; set; }

        /// <summary>
        /// Flag that denotes whether a document name should be sanitised. Default is false.
        /// </summary>
        public bool? SanitiseName { get; set; }

        /// <summary>
        /// Sent date
        /// </summary>
        public string Sent { get; set; }

        /// <summary>
        /// Flag that specifies whether to update the recently used attributes on this document.
        /// </summary>
        public bool? UpdateRecentAttributes { get; set; }

        /// <summary>
        /// A value to be applied to your document version.Default version is used if one is not provided.
        /// </summary>
        public string VerName { get; set; }


        /// <summary>
        /// Generate a key value pair of this Object.
        /// </summary>
        /// <returns>Dictionary&lt;System.String, System.Object&gt;.</returns>
        public Dictionary<string, object> GenerateDictionary()
        {
            // Builds a new dictionary for one upload request.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            AppendTo(dictionary);
            return dictionary;
        }

        /// <summary>
        /// Adds the upload parameters, each only when it is set. Strings must be non-empty and
        /// flags non-null. Because Dictionary.Add throws on a duplicate key, a dictionary that
        /// already holds "action" cannot be reused here.
        /// </summary>
        public void AppendTo(Dictionary<string, object> dictionary)
        {
            dictionary.Add("action", "upload");

            if (!string.IsNullOrEmpty(Name))
            {
                dictionary.Add("name", Name);
            }
            // The wire key is "sanitizeName" while the property is SanitiseName, and the service
            // matches on the key.
            if (SanitiseName != null)
            {
                dictionary.Add("sanitizeName", SanitiseName);
            }
            if (!string.IsNullOrEmpty(Extension))
            {
                dictionary.Add("extension", Extension);
            }
            if (!string.IsNullOrEmpty(Cabinet))
            {
                dictionary.Add("cabinet", Cabinet);
            }
            // Cabinet and Destination are both sent if both are set. No precedence between them is
            // applied here.
            if (!string.IsNullOrEmpty(Destination))
            {
                dictionary.Add("destination", Destination);
            }
            if (!string.IsNullOrEmpty(Acl))
            {
                dictionary.Add("acl", Acl);
            }
            if (!string.IsNullOrEmpty(AclStatus))
            {
                dictionary.Add("aclStatus", AclStatus);
            }
            // A null or empty Profile list is omitted. A non-empty list is sent as one JSON
            // string, not as nested parameters, using the default Newtonsoft settings. For
            // example, one attribute produces "[{...}]" as a single value.
            if (Profile?.Any() == true)
            {
                dictionary.Add("profile", JsonConvert.SerializeObject(Profile));
            }
            if (PartialProfiling != null)
            {
                dictionary.Add("partialProfiling", PartialProfiling);
            }
            if (!string.IsNullOrEmpty(Email))
            {
                dictionary.Add("email", Email);
            }
            if (!string.IsNullOrEmpty(ReturnValue))
            {
                // The property is ReturnValue, but the wire key is "return".
                dictionary.Add("return", ReturnValue);
            }
            if (!string.IsNullOrEmpty(Modified))
            {
                dictionary.Add("modified", Modified);
            }
            if (!string.IsNullOrEmpty(Sent))
            {
                dictionary.Add("sent", Sent);
            }
            if (AllowClosed != null)
            {
                dictionary.Add("allowClosed", AllowClosed);
            }
            // The key here is "verName" in camel case, which differs from the "vername" used by
            // the other requests.
            if (!string.IsNullOrEmpty(VerName))
            {
                dictionary.Add("verName", VerName);
            }
            if (AddToRecent != null)
            {
                dictionary.Add("addToRecent", AddToRecent);
            }
            if (FailOnError != null)
            {
                dictionary.Add("failOnError", FailOnError);
            }
            if (UpdateRecentAttributes != null)
            {
                dictionary.Add("updateRecentAttributes", UpdateRecentAttributes);
            }
            // The property is IgnoreIug, but the key is "ignoreIUG" in upper case.
            if (IgnoreIug != null)
            {
                dictionary.Add("ignoreIUG", IgnoreIug);
            }
            // This flag is sent whenever it is set, even without Destination. The service is
            // documented to need "destination" for this flag.
            if (AddToRecentLocations != null)
            {
                dictionary.Add("addToRecentLocations", AddToRecentLocations);
            }
        }
    }
}
