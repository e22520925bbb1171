/*
 * List of RecordChildAction serialized as RecordChildActions; RecordChildAction.ProcedureItems
 * uses it for nesting.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "RecordChildActions")]
    [SDKObject()]
    public class RecordChildActions:List<RecordChildAction>
    {
    }
}
