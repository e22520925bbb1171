/*
 * Maps string keys to AllEnumerations values; the collection contract serializes it as
 * AllEnumByKey and names each entry AllEnumByKey too.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "AllEnumByKey", ItemName = "AllEnumByKey")]
    [SDKObject()]
    public class AllEnumByKeyDictionary:Dictionary<String,AllEnumerations>
    {
    }
}
