/*
 * Maps each BaseObjectTypes value to its UserSearchDefaults, a sort string plus filter clauses,
 * serialized as SearchDefaults.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "SearchDefaults", ItemName = "SearchDefault")]
    [SDKObject()]
    public class SearchDefaultsDictionary:Dictionary<BaseObjectTypes,UserSearchDefaults>
    {
    }
}
