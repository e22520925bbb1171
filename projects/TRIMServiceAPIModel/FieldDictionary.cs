/*
 * Maps string keys to ITrimProperty values, held by interface so any implementation can be stored
 * under a key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;
namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "Field", ItemName = "Field")]
    [SDKObject()]
    public class FieldDictionary:Dictionary<String,ITrimProperty>
    {
    }
}
