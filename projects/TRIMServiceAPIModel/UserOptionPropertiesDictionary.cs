/*
 * Maps each UserOptionSetIds value to a UserOptionPropertyDefList, serialized as
 * UserOptionProperties with each entry named UserOptionProperty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "UserOptionProperties", ItemName = "UserOptionProperty")]
    [SDKObject()]
    public class UserOptionPropertiesDictionary:Dictionary<UserOptionSetIds,UserOptionPropertyDefList>
    {
    }
}
