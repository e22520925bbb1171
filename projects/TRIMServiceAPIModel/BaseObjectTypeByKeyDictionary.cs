/*
 * Maps string keys to BaseObjectTypes values; the collection contract serializes it as
 * BaseObjectTypeByKey and names each entry the same way.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "BaseObjectTypeByKey", ItemName = "BaseObjectTypeByKey")]
    [SDKObject()]
    public class BaseObjectTypeByKeyDictionary:Dictionary<String,BaseObjectTypes>
    {
    }
}
