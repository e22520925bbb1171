/*
 * Maps each TrayType to a string, serialized as TrayTypeString with each entry named
 * TrayTypeString.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "TrayTypeString", ItemName = "TrayTypeString")]
    [SDKObject()]
    public class TrayTypeStringDictionary:Dictionary<TrayType,String>
    {
    }
}
