/*
 * Appends an action request to a main object's ActionsToCall list, creating that list the first
 * time it is needed.
 */
using System.Collections.Generic;
using IXVEVO.GARROLOR.ServiceModel;
using ServiceStack;


namespace IXVEVO.GARROLOR.Service.Client
{
    /// <summary>
    /// TrimRecordExtensions
    /// </summary>
    public static class RecordExtensions
    {
        public static void AddAction(this TrimMainObject trimMainObject, IMainObjectActionRequest request)
        {
            // A null list is replaced only when empty of a list, so later calls append to the same
            // list in call order.
            if (trimMainObject.ActionsToCall == null)
                trimMainObject.ActionsToCall = new List<IMainObjectActionRequest>();

            trimMainObject.ActionsToCall.Add(request);
        }

    }
}
