using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Dynamic;
using Microsoft.Extensions.Logging;
using NetDocuments.Services.Http;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Defines CustomAttributeEnvironment
    /// </summary>
    [DataContract]
    public class CustomAttributeEnvironment 
    {
        /// <summary>
        /// Gets or Sets TableInvalidCharacters
        /// </summary>
        [DataMember(Name="TableInvalidCharacters", EmitDefaultValue=false)]
        public List<string> TableInvalidCharacters { get; set; }

        /// <summary>
        /// Gets or Sets KeyCharacterLimit
        /// </summary>
        [DataMember(Name="KeyCharacterLimit", EmitDefaultValue=false)]
        public int? KeyCharacterLimit { get; set; }

        /// <summary>
        /// Gets or Sets DescriptionCharacterLimit
        /// </summary>
        [DataMember(Name="DescriptionCharacterLimit", EmitDefaultValue=false)]
        public int? DescriptionCharacterLimit { get; set; }

        /// <summary>
        /// Gets or Sets NotesFieldCharacterLimit
        /// </summary>
        [DataMember(Name="NotesFieldCharacterLimit", EmitDefaultValue=false)]
        public int? NotesFieldCharacterLimit { get; set; }

        /// <summary>
        /// Gets or Sets ProfileTemplateLimit
        /// </summary>
        [DataMember(Name="ProfileTemplateLimit", EmitDefaultValue=false)]
        public int? ProfileTemplateLimit { get; set; }

        /// <summary>
        /// Gets or Sets ProfileValueDisplayCharacterLimit
        /// </summary>
        [DataMember(Name="ProfileValueDisplayCharacterLimit", EmitDefaultValue=false)]
        public int? ProfileValueDisplayCharacterLimit { get; set; }

    }

}
