/*
 * Holds only a list of ErrorModel entries; a null list is omitted when written.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class PostFavoriteItemsResponse
    {
        [DataMember(Name="Errors", EmitDefaultValue=false)]
        public List<ErrorModel> Errors { get; set; }
    }
}
