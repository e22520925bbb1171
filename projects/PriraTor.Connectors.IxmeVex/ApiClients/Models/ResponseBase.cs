using System.Runtime.Serialization;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
    /// <summary>
    /// The envelope of every API response; each subclass binds Data under its own JSON key.
    /// </summary>
    [DataContract]
    public abstract class ResponseBase<T>
    {
        public abstract T Data { get; set; }
    }
}
