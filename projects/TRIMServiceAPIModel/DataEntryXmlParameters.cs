/*
 * Holds a record classification and a source file name for a data entry form request, each
 * serialized under the name shown.
 */
using System.Runtime.Serialization;

using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
    public class DataEntryXmlParameters
    {
        [DataMember(Name = "RecordClassification")]
        public string RecordClassification { get; set; }

        [DataMember(Name = "RecordTypeDataEntryForm_FromFileName")]
        public string FromFileName { get; set; }
    }

}
