/*
 * Maps each XdmsSystem to a bool, serialized as XdmsSystems with each entry named XdmsSystem.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "XdmsSystems", ItemName = "XdmsSystem")]
    [SDKObject()]
    public class XdmsSystemsDictionary:Dictionary<XdmsSystem,Boolean>
    {
    }
}
