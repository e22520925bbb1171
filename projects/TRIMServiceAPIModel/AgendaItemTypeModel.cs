/*
 * Declares the ServiceStack request and response types for reading AgendaItemType objects: a
 * search filtered by a search string and a lookup by Uri or Name. Both return
 * AgendaItemTypesResponse. Each constructor sets TrimType to BaseObjectTypes.AgendaItemType, which
 * tags the object type for the shared base classes.
 */
using System;
using ServiceStack;
using IXVEVO.GARROLOR.SDK;

namespace IXVEVO.GARROLOR.ServiceModel
{
    #region AgendaItemType models

    [Route("/AgendaItemType", "GET")]
    [Api(Description = "Fetch a collection of AgendaItemTypes filtered using a search string.")]
    public class AgendaItemTypes : TrimMainObjectSearch, IReturn<AgendaItemTypesResponse>
    {
        public AgendaItemTypes()
        {
            this.TrimType = BaseObjectTypes.AgendaItemType;
        }
    }

    public class AgendaItemTypesResponse : TrimMainObjectSearchResponse<AgendaItemType>
    {
        public AgendaItemTypesResponse()
        {
            this.TrimType = BaseObjectTypes.AgendaItemType;
        }
    }

    /// <summary>
    /// The {Id*} wildcard captures the rest of the path, slashes included, into Id.
    /// </summary>
    [Route("/AgendaItemType/{Id*}", "GET")]
    [Api(Description = "Fetch a single AgendaItemType by Uri or Name.")]
    public class AgendaItemTypeFind : TrimMainObjectByUri, IReturn<AgendaItemTypesResponse>
    {
        public AgendaItemTypeFind()
        {
            this.TrimType = BaseObjectTypes.AgendaItemType;
        }
    }

    #endregion
}
