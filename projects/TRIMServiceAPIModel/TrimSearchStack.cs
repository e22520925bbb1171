/*
 * List of ITrimSearchStackItem, held by interface so different implementations can share one list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "TrimSearchStack")]
    [SDKObject()]
    public class TrimSearchStack:List<ITrimSearchStackItem>
    {
    }
}
