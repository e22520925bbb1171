/*
 * Carries a layout update body: a section id, a name, and optional Column and InsertAt positions;
 * null members are left out of the serialized output, while a position of 0 is still written.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class PutLayoutRequest
    {

        [DataMember(Name="SectionId", EmitDefaultValue=false)]
        public string SectionId{ get; set; }

        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name{ get; set; }

        [DataMember(Name="Column", EmitDefaultValue=false)]
        public int? Column{ get; set; }

        [DataMember(Name="InsertAt", EmitDefaultValue=false)]
        public int? InsertAt{ get; set; }


    }
}
