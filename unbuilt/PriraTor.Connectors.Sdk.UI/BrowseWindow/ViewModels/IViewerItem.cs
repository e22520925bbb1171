/*
 * An item shown in the browse viewer is a browse object with a display name, MIME type, owner and
 * size, all strings. It also has a read-only SelectEnum value for its selection types.
 */
using System;

using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels {
    public interface IViewerItem<SelectEnum> : IBrowseObjectBase where SelectEnum:Enum {
        SelectEnum SelectionTypes { get; }

        string Name { get; set; }
        string MimeType { get; set; }

        string Owner { get; set; }
        string Size { get; set; }
    }
}
