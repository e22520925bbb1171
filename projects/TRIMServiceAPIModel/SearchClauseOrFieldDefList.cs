/*
 * List of SearchClauseOrFieldDef serialized as SearchClauseOrFieldDefList; ClausesDictionary maps
 * each BaseObjectTypes key to one of these.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "SearchClauseOrFieldDefList")]
    [SDKObject()]
    public class SearchClauseOrFieldDefList:List<SearchClauseOrFieldDef>
    {
    }
}
