using System.Runtime.Serialization;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
    /// <summary>
    /// A file of a document.
    /// </summary>
    [DataContract]
    public class FileContent
    {
    }
}
