/*
 * Carries the outcome of showing a record's properties for editing across a data contract
 * boundary: the action result plus an optional error message, which stays null when only a result
 * is given.
 */
using PriraTor.Connectors.Sdk.Common.Results;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library.Models
{
    [DataContract]
    public class DisplayRecordPropertiesForEditResult
    {
        [DataMember]
        public TrimActionResult Result { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        public DisplayRecordPropertiesForEditResult() { }

        public DisplayRecordPropertiesForEditResult(TrimActionResult result, string error_message = null)
        {
            this.Result = result;
            this.ErrorMessage = error_message;
        }
    }
}
