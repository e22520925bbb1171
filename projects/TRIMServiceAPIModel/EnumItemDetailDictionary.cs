/*
 * Maps each AllEnumerations value to its EnumItemList, serialized as EnumItemDetail with entries
 * of that same name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "EnumItemDetail", ItemName = "EnumItemDetail")]
    [SDKObject()]
    public class EnumItemDetailDictionary:Dictionary<AllEnumerations,EnumItemList>
    {
    }
}
