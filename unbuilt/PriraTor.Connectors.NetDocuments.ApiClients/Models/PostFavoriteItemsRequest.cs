/*
 * Sends a list of item URL strings together with a list of HomePageSections values in one request.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class PostFavoriteItemsRequest
    {
        [DataMember(Name="ItemUrls", EmitDefaultValue=false)]
        public List<string> ItemUrls { get; set; }
        [DataMember(Name="Sections", EmitDefaultValue=false)]
        public List<HomePageSections> Sections { get; set; }
    }
}
