using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// A storage location object. Can be AWS, Azure, GCP Service Account or Workgroup
    /// Discriminator: null
    /// </summary>
    [DataContract]
    public class PrivateStorageLocation
    {
        /// <summary>
        /// Base URL of storage location - NOTE: will not be unencrypted if the key information is set and this key is set! 
        /// </summary>
        /// <value>Base URL of storage location - NOTE: will not be unencrypted if the key information is set and this key is set! </value>
        [DataMember(Name = "baseUrl", EmitDefaultValue = false)]
        public string BaseUrl { get; set; }

        /// <summary>
        /// AWS access key ID
        /// </summary>
        /// <value>AWS access key ID</value>
        [DataMember(Name = "accessKeyID", EmitDefaultValue = false)]
        public string AccessKeyID { get; set; }

        /// <summary>
        /// AWS secret key ID
        /// </summary>
        /// <value>AWS secret key ID</value>
        [DataMember(Name = "secretAccessKey", EmitDefaultValue = false)]
        public string SecretAccessKey { get; set; }

        /// <summary>
        /// NOTE: DO NOT USE
        /// </summary>
        /// <value>NOTE: DO NOT USE</value>
        [DataMember(Name = "storageType", EmitDefaultValue = false)]
        public string StorageType { get; set; }

        /// <summary>
        /// Azure container
        /// </summary>
        /// <value>Azure container</value>
        [DataMember(Name = "container", EmitDefaultValue = false)]
        public string Container { get; set; }

        /// <summary>
        /// Azure connection string (parsed to get accesskey so no need to include)
        /// </summary>
        /// <value>Azure connection string (parsed to get accesskey so no need to include)</value>
        [DataMember(Name = "connectionString", EmitDefaultValue = false)]
        public string ConnectionString { get; set; }

        /// <summary>
        /// Set to true to exclude this from the indexing process -!! ONLY SET WHERE STORAGE LOCATION IS CLOSED OFF AND YOU CONTROL ALL DOCUMENT SAVING/PROCESSING !!
        /// </summary>
        /// <value>Set to true to exclude this from the indexing process - !! ONLY SET WHERE STORAGE LOCATION IS CLOSED OFF AND YOU CONTROL ALL DOCUMENT SAVING/PROCESSING !!</value>
        [DataMember(Name = "isIndexingExcl", EmitDefaultValue = false)]
        public bool? IsIndexingExcl { get; set; }

        /// <summary>
        /// array of string values to use as Additional Private Cloud headers attributes to be stored in Solr index with ND document. NOT SUPPORTED TODAY
        /// </summary>
        /// <value>array of string values to use as Additional Private Cloud headers attributes to be stored in Solr index with ND document. NOT SUPPORTED TODAY</value>
        [DataMember(Name = "attributes", EmitDefaultValue = false)]
        public List<Attribute> Attributes { get; set; }

        /// <summary>
        /// Array of extra keys objects with name,value to pass to cloud storage URL e.g. SAS key.
        /// </summary>
        /// <value>Array of extra keys objects with name,value to pass to cloud storage URL e.g. SAS key.</value>
        [DataMember(Name = "keys", EmitDefaultValue = false)]
        public List<DBKeyInfo> Keys { get; set; }

        /// <summary>
        /// The wire names in this class are camelCase ("id", "name"), unlike the PascalCase names
        /// in the other models. Renaming the C# property is harmless, but changing the DataMember
        /// Name breaks the match with the service's JSON. With EmitDefaultValue false, a null Id is
        /// left out of the payload entirely, not sent as null. A new location can therefore be
        /// serialized before any Id is assigned. After a response is read, an absent "id" leaves
        /// this property null, so check it before use.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Same casing rule as "id": the DataMember Name must stay "name" exactly. This is separate
        /// from Principal.Name, whose wire name is "Name". A null or unset value is omitted on
        /// write.
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }
}
