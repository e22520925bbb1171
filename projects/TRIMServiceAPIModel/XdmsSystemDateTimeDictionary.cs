/*
 * Maps each XdmsSystem to a TrimDateTime, serialized as XdmsSystemDateTime with entries of that
 * same name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "XdmsSystemDateTime", ItemName = "XdmsSystemDateTime")]
    [SDKObject()]
    public class XdmsSystemDateTimeDictionary:Dictionary<XdmsSystem,TrimDateTime>
    {
    }
}
