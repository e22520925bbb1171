/*
 * Maps string keys to TrimAccessControlFunction values, serialized as FunctionProfiles with each
 * entry named FunctionProfile.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;
namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "FunctionProfiles", ItemName = "FunctionProfile")]
    [SDKObject()]
    public class FunctionProfilesDictionary:Dictionary<String,TrimAccessControlFunction>
    {
    }
}
