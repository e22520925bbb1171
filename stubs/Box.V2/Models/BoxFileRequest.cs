// Stands in for Box.V2.Models.BoxFileRequest of the Box .NET SDK.
using System.Runtime.Serialization;

namespace Box.V2.Models
{
    [DataContract]
    public class BoxFileRequest : BoxItemRequest
    {
    }
}
