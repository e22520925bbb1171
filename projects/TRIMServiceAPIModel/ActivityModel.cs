/*
 * Declares the ServiceStack request and response types for reading Activity objects: a search
 * request and a lookup by Uri or Name. Both are typed to return ActivitiesResponse. Each
 * constructor sets TrimType to BaseObjectTypes.Activity for the shared base classes.
 */
using System;
using ServiceStack;
using IXVEVO.GARROLOR.SDK;

namespace IXVEVO.GARROLOR.ServiceModel
{
    #region Activity models

    [Route("/Activity", "GET")]
    [Api(Description = "Fetch a collection of Activities filtered using a search string.")]
    public class Activities : TrimMainObjectSearch, IReturn<ActivitiesResponse>
    {
        public Activities()
        {
            this.TrimType = BaseObjectTypes.Activity;
        }
    }

    public class ActivitiesResponse : TrimMainObjectSearchResponse<Activity>
    {
        public ActivitiesResponse()
        {
            this.TrimType = BaseObjectTypes.Activity;
        }
    }

    /// <summary>
    /// The {Id*} wildcard segment binds the rest of the path, slashes included, to Id.
    /// </summary>
    [Route("/Activity/{Id*}", "GET")]
    [Api(Description = "Fetch a single Activity by Uri or Name.")]
    public class ActivityFind : TrimMainObjectByUri, IReturn<ActivitiesResponse>
    {
        public ActivityFind()
        {
            this.TrimType = BaseObjectTypes.Activity;
        }
    }

    #endregion
}
