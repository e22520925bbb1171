/*
 * Describes a storage location sent to or read from the API: an endpoint, storage type, container,
 * access credentials, content server id, attributes and keys, plus an id and name. Its JSON keys
 * are camelCase, unlike most sibling models, so each DataMember Name must keep exactly that
 * casing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class RegionalStorageLocation
    {

        [DataMember(Name="baseUrl", EmitDefaultValue=false)]
        public string BaseUrl{ get; set; }

        [DataMember(Name="storageType", EmitDefaultValue=false)]
        public string StorageType{ get; set; }

        [DataMember(Name="container", EmitDefaultValue=false)]
        public string Container{ get; set; }

        [DataMember(Name="accessKeyID", EmitDefaultValue=false)]
        public string AccessKeyID{ get; set; }

        /// <summary>
        /// Both credential members are plain strings written whenever they are non-null, so any
        /// serialization of this object carries them.
        /// </summary>
        [DataMember(Name="secretAccessKey", EmitDefaultValue=false)]
        public string SecretAccessKey{ get; set; }

        [DataMember(Name="contentServerID", EmitDefaultValue=false)]
        public string ContentServerID{ get; set; }

        [DataMember(Name="attributes", EmitDefaultValue=false)]
        public List<Attribute> Attributes{ get; set; }

        [DataMember(Name="keys", EmitDefaultValue=false)]
        public List<DBKeyInfo> Keys{ get; set; }

        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id{ get; set; }


        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name{ get; set; }


    }
}
