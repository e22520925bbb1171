/*
 * Declares the presenter that a mediator holds as Parent. It exposes delete, rename, refresh, back
 * and forward commands, and PermittedSelection, the SelectEnum value naming what may be selected.
 */
using System;

using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters {
    public interface IBrowseWindowPresenter<SelectEnum> where SelectEnum : System.Enum {
        void DeleteObject(IBrowseObjectBase browse_item);
        void RenameObject(IBrowseObjectBase browse_item);
        void NavigateRefresh();
        void NavigateForward();
        void NavigateBack();

        SelectEnum PermittedSelection { get; }
    }
}
