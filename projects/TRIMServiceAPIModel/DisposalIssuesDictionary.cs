/*
 * Maps each DisposalIssue to a bool, serialized as DisposalIssues with each entry named
 * DisposalIssue.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;
namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "DisposalIssues", ItemName = "DisposalIssue")]
    [SDKObject()]
    public class DisposalIssuesDictionary:Dictionary<DisposalIssue,Boolean>
    {
    }
}
