using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// One granted or denied flag for each permission. A permission with no entry is simply absent
    /// from the dictionary.
    /// </summary>
    [CollectionDataContract(Name = "Permissions", ItemName = "Permission")]
    [SDKObject()]
    public class PermissionsDictionary:Dictionary<UserPermissions,Boolean>
    {
    }
}
