using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>The outcome of a client call: its value on success, else the error message.</summary>
    [DataContract]
    public class ClientResult<T>
    {
        [DataMember]
        public bool IsSuccess { get; set; }

        [DataMember]
        public T Value { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
