/*
 * Plain string-to-string map, serialized as Messages with each key and value pair named Message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "Messages", ItemName = "Message")]
    [SDKObject()]
    public class MessagesDictionary:Dictionary<String,String>
    {
    }
}
