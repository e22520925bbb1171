/*
 * Maps each DisposalType to a BooleanWithReason, so every entry carries a flag plus an optional
 * reason string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "DisposalTypes", ItemName = "DisposalType")]
    [SDKObject()]
    public class DisposalTypesDictionary:Dictionary<DisposalType,BooleanWithReason>
    {
    }
}
