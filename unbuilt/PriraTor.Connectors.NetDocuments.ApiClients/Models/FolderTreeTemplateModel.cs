using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Folder Tree template description
    /// </summary>
    [DataContract]
    public class FolderTreeTemplateModel
    {
        /// <summary>
        /// Folder tree template identifier
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public int? Id { get; set; }

        /// <summary>
        /// Folder tree template name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Subfolders
        /// </summary>
        [DataMember(Name = "SubFolders", EmitDefaultValue = false)]
        public List<FolderTreeTemplateNodeModel> SubFolders { get; set; }

        /// <summary>
        /// Date and time of folder tree template creation in universal time.      
        /// </summary>
        [DataMember(Name = "Created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        /// <summary>
        /// The name of folder tree template creator     
        /// </summary>
        [DataMember(Name = "CreatedBy", EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Date and time of folder tree template modification in universal time.    
        /// </summary>
        [DataMember(Name = "Modified", EmitDefaultValue = false)]
        public DateTime? Modified { get; set; }

        /// <summary>
        /// The name of folder tree template modifier
        /// </summary>
        [DataMember(Name = "ModifiedBy", EmitDefaultValue = false)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Total number of folders to be created
        /// </summary>
        [DataMember(Name = "FoldersNumber", EmitDefaultValue = false)]
        public int? FoldersNumber { get; set; }
    }
}
