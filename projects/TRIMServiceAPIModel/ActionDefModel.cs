/*
 * Declares the ServiceStack request and response types for reading ActionDef objects: one search
 * request and one single-object lookup. Both requests are typed to return ActionDefsResponse. Each
 * constructor sets TrimType to BaseObjectTypes.ActionDef, which marks the object type for the
 * shared base classes.
 */
using System;
using ServiceStack;
using IXVEVO.GARROLOR.SDK;

namespace IXVEVO.GARROLOR.ServiceModel
{
    #region ActionDef models

    [Route("/ActionDef", "GET")]
    [Api(Description = "Fetch a collection of ActionDefs filtered using a search string.")]
    public class ActionDefs : TrimMainObjectSearch, IReturn<ActionDefsResponse>
    {
        public ActionDefs()
        {
            this.TrimType = BaseObjectTypes.ActionDef;
        }
    }

    public class ActionDefsResponse : TrimMainObjectSearchResponse<ActionDef>
    {
        public ActionDefsResponse()
        {
            this.TrimType = BaseObjectTypes.ActionDef;
        }
    }

    /// <summary>
    /// {Id*} is a wildcard route segment, so the whole remaining path, slashes included, is bound
    /// to Id.
    /// </summary>
    [Route("/ActionDef/{Id*}", "GET")]
    [Api(Description = "Fetch a single ActionDef by Uri or Name.")]
    public class ActionDefFind : TrimMainObjectByUri, IReturn<ActionDefsResponse>
    {
        public ActionDefFind()
        {
            this.TrimType = BaseObjectTypes.ActionDef;
        }
    }

    #endregion
}
