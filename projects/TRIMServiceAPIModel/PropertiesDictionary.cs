using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Property definitions grouped by object type.
    /// </summary>
    [CollectionDataContract(Name = "Properties", ItemName = "Property")]
    [SDKObject()]
    public class PropertiesDictionary:Dictionary<BaseObjectTypes,PropertyOrFieldDefList>
    {
    }
}
