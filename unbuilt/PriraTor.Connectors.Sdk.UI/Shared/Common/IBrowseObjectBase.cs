/*
 * Base contract for every browsable object: a settable TypeId string beside a read-only
 * BrowseObjectTypes value.
 */
using System;

namespace PriraTor.Connectors.Sdk.UI.Shared.Common {
    /// <summary>
    /// Each member is a distinct bit, so values combine; Folder | Document is 0x06.
    /// </summary>
    [Flags]
    public enum BrowseObjectTypes {
        Root = 0x01,
        Folder = 0x02,
        Document = 0x04,
        SearchResults = 0x08,
    }

    public interface IBrowseObjectBase {
        string TypeId { get; set; }
        BrowseObjectTypes Type { get;}
    }
}
