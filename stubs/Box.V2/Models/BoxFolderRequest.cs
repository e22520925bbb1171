// Stands in for Box.V2.Models.BoxFolderRequest of the Box .NET SDK.
using System.Runtime.Serialization;

namespace Box.V2.Models
{
    [DataContract]
    public class BoxFolderRequest : BoxItemRequest
    {
    }
}
