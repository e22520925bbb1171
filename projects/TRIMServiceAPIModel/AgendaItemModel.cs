/*
 * Declares the ServiceStack request and response types for reading AgendaItem objects: a search
 * request and a single-item lookup by Uri or Name. Both are typed to return AgendaItemsResponse.
 * Each constructor sets TrimType to BaseObjectTypes.AgendaItem.
 */
using System;
using ServiceStack;
using IXVEVO.GARROLOR.SDK;

namespace IXVEVO.GARROLOR.ServiceModel
{
    #region AgendaItem models

    [Route("/AgendaItem", "GET")]
    [Api(Description = "Fetch a collection of AgendaItems filtered using a search string.")]
    public class AgendaItems : TrimMainObjectSearch, IReturn<AgendaItemsResponse>
    {
        public AgendaItems()
        {
            this.TrimType = BaseObjectTypes.AgendaItem;
        }
    }

    public class AgendaItemsResponse : TrimMainObjectSearchResponse<AgendaItem>
    {
        public AgendaItemsResponse()
        {
            this.TrimType = BaseObjectTypes.AgendaItem;
        }
    }

    /// <summary>
    /// The {Id*} wildcard binds everything after /AgendaItem/, slashes included, to Id.
    /// </summary>
    [Route("/AgendaItem/{Id*}", "GET")]
    [Api(Description = "Fetch a single AgendaItem by Uri or Name.")]
    public class AgendaItemFind : TrimMainObjectByUri, IReturn<AgendaItemsResponse>
    {
        public AgendaItemFind()
        {
            this.TrimType = BaseObjectTypes.AgendaItem;
        }
    }

    #endregion
}
