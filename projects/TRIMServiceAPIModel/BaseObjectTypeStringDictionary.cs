/*
 * Maps BaseObjectTypes values to strings, the reverse of BaseObjectTypeByKeyDictionary, serialized
 * as BaseObjectTypeString with entries of that same name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "BaseObjectTypeString", ItemName = "BaseObjectTypeString")]
    [SDKObject()]
    public class BaseObjectTypeStringDictionary:Dictionary<BaseObjectTypes,String>
    {
    }
}
