/*
 * Maps long keys to strings, serialized as MainObjectLink with each entry named MainObjectLink.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "MainObjectLink", ItemName = "MainObjectLink")]
    [SDKObject()]
    public class MainObjectLinkDictionary:Dictionary<Int64,String>
    {
    }
}
