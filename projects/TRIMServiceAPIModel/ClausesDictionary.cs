/*
 * Maps each BaseObjectTypes value to a SearchClauseOrFieldDefList, serialized as Clauses with each
 * entry named Clause.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "Clauses", ItemName = "Clause")]
    [SDKObject()]
    public class ClausesDictionary:Dictionary<BaseObjectTypes,SearchClauseOrFieldDefList>
    {
    }
}
