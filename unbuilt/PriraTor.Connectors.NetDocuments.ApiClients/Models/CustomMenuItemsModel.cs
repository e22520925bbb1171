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
    /// Defines CustomMenuItemsModel
    /// </summary>
    [DataContract]
    public class CustomMenuItemsModel 
    {
        /// <summary>
        /// list of documents menu items
        /// </summary>
        /// <value>list of documents menu items</value>
        [DataMember(Name="MenuItems", EmitDefaultValue=false)]
        public List<string> MenuItems { get; set; }

    }

}
