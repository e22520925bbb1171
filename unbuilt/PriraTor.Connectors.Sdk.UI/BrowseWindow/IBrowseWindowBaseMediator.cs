/*
 * Declares the mediator between a browse window presenter and a storage back end. It fetches
 * folder contents as IBrowseObjectBase lists and converts raw objects through FromObject. It also
 * builds context menus and carries out delete and rename requests. Back and forward availability
 * and exceptions arrive wrapped in PubSubEventArgs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow {
    /// <summary>
    /// The SelectEnum parameter also types Parent and AttachParent, so a mediator pairs only with a
    /// presenter that uses the same selection enum.
    /// </summary>
    public interface IBrowseWindowBaseMediator<SelectEnum> where SelectEnum : System.Enum {
        BrowseWindowPermissions Permissions { get; }
        IBrowseWindowPresenter<SelectEnum> Parent { get; }
        string WindowTitle { get; }

        void AttachParent(IBrowseWindowPresenter<SelectEnum> parent);

        /// <summary>
        /// Takes a root folder id string, while GetDataAsync takes a browse item; both return the
        /// items to show as a List.
        /// </summary>
        Task<System.Collections.Generic.List<IBrowseObjectBase>> GotoRootFolderAsync(string root_folder_id);
        Task<System.Collections.Generic.List<IBrowseObjectBase>> GetDataAsync(IBrowseObjectBase browse_item);
        void LogException(PubSubEventArgs<System.Exception> args);

        IBrowseObjectBase FromObject(object obj);
        /// <summary>
        /// Two menu builders, one for the viewer as a whole and one for a single item. Each
        /// receives a browse item and returns menu view models.
        /// </summary>
        System.Collections.Generic.List<ViewerContextMenuViewModel> GetViewerContextMenu(IBrowseObjectBase browse_item);
        System.Collections.Generic.List<ViewerContextMenuViewModel> GetViewerItemContextMenu(IBrowseObjectBase browse_item);
        
        void UpdateBackPermitted(PubSubEventArgs<bool> args);
        void UpdateForwardPermitted(PubSubEventArgs<bool> args);

        /// <summary>
        /// Both return Task&lt;bool&gt; rather than throwing a result type, so callers branch on
        /// the boolean.
        /// </summary>
        Task<bool> DeleteObjectAsync(IBrowseObjectBase item);
        Task<bool> RenameObjectAsync(IBrowseObjectBase item);
    }
}
