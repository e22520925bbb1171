/*
 * Supplies the EWA browse window with its tree: a root, then DFA and RIA page folders, RIA pages,
 * their queue types and their queues, each level fetched from the client when its parent is
 * opened. PermittedSelection decides both how deep the tree goes and which items are selectable.
 * Client failures become exceptions inside GetDataAsync; they are logged and shown in a message
 * box, and the caller then gets an empty list. The viewer context menu is cached and rebuilt
 * whenever back or forward availability changes, and Parent is set only through AttachParent.
 */
using PriraTor.Connectors.Ewa.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace PriraTor.Connectors.Ewa.UI
{
    public partial class EwaBrowseWindowMediator : IBrowseWindowBaseMediator
    {
        /// <summary>
        /// Navigation flags fed into the cached context menu; they change only through
        /// UpdateBackPermitted and UpdateForwardPermitted.
        /// </summary>
        private bool _backPermitted;
        private bool _forwardPermitted;

        /// <summary>
        /// Lazily built menu cache, null until first read through ViewerContextItems.
        /// </summary>
        private List<ViewerContextMenuViewModel> _viewerContextItems;

        internal IEwaClient Client { get; }

        public IBrowseWindowPresenter Parent { get; private set; }

        public BrowseObjectDefinitions PermittedSelection { get; }

        public string WindowTitle { get; } = "EWA Browse Window";

        public EwaBrowseWindowMediator(IEwaClient client, params BrowseObjectDefinition[] args)
        {
            Client = client;

            // An empty args list makes every browse type permitted.
            PermittedSelection = new BrowseTypes(args);
        }

        public void AttachParent(IBrowseWindowPresenter parent)
        {
            Parent = parent;
        }
 
       
        /// <summary>
        /// root_folder_id is not used; the tree always starts at a single root item wrapping null.
        /// </summary>
        public async Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id)
        {
            var result = new List<IViewerItem>();

            try
            {
                var root = new EwaViewerItemRoot(null);

                result.Insert(0, root);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }

            return result;
        }

        public async Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item)
        {
            List<IViewerItem> data = null;

            try
            {
                // Dispatch is by item class: the root yields the two fixed folders, the DFA folder
                // yields nothing, and each deeper level calls the client.
                switch (browse_item)
                {
                    case EwaViewerItemRoot root:
                        data = new List<IViewerItem> { new EwaViewerItemDfaRoot(), new EwaViewerItemRiaRoot() };
                        break;

                    case EwaViewerItemDfaRoot root_dfa:
                        break;

                    case EwaViewerItemRiaRoot root_ria:
                        var result = await Client.GetRiaPagesAsync().ConfigureAwait(false);
                        ThrowIfFailed(result);
                        data = result.Value.Select(x => FromObject(x)).ToList();
                        break;

                    case EwaViewerItemRiaPage page:
                        // Queue types load only when queue types or queues are selectable, so a
                        // page-only browse stops at the pages.
                        if (PermittedSelection.Overlaps(new BrowseTypes(BrowseTypes.QUEUE_TYPE, BrowseTypes.QUEUE)))
                        {
                            var result_queue_types = await Client.GetQueueTypesAsync(page.Id).ConfigureAwait(false);
                            ThrowIfFailed(result_queue_types);
                            data = result_queue_types.Value.Select(x => FromObject(x)).ToList();
                        }
                        break;

                    case EwaViewerItemQueueType queue_type:
                        // Queues are fetched only when queues themselves are selectable.
                        if (PermittedSelection.Contains(BrowseTypes.QUEUE))
                        {
                            var result_queue = await Client.GetQueuesAsync(queue_type.Id).ConfigureAwait(false);
                            ThrowIfFailed(result_queue);
                            data = result_queue.Value.Select(x => FromObject(x)).ToList();
                        }
                        break;
                }
            }
            catch(Exception ex)
            {
                LogException(ex);
            }

            // A failure or an unmatched item type returns an empty list, never null.
            return data ?? new List<IViewerItem>();
        }

        /// <summary>
        /// Turns a failed client result into an exception carrying its error message, so the catch
        /// in GetDataAsync handles it.
        /// </summary>
        private void ThrowIfFailed(ClientResult result)
        {
            if (!result.Success)
            {
                throw new Exception(result.ErrorMessage);
            }
        }

        private void ThrowIfFailed<T>(ClientResult<T> result)
        {
            if (!result.Success)
            {
                throw new Exception(result.ErrorMessage);
            }
        }

        /// <summary>
        /// An AggregateException is flattened and replaced by its first inner exception, so the log
        /// and message box show the underlying cause.
        /// </summary>
        public void LogException(Exception ex)
        {
            if (ex is AggregateException agg_ex)
            {
                ex = agg_ex.Flatten().InnerException;
            }

            Client.LogException(LogLevel.Severe, ex, false);
            MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Wraps a client object in its viewer item and marks it selectable if its kind is in
        /// PermittedSelection; any other object gives null.
        /// </summary>
        public IViewerItem FromObject(object obj)
        {
            switch (obj)
            {
                case PriraTor.WebApps.Pages.Indexing.IndexingPage page_ria:
                    return new EwaViewerItemRiaPage(page_ria)
                    {
                        CanSelect = PermittedSelection.Contains(BrowseTypes.RIA_PAGE)
                    };

                case PriraTor.WebApps.Pages.Indexing.QueueType queue_type:
                    return new EwaViewerItemQueueType(queue_type)
                    {
                        CanSelect = PermittedSelection.Contains(BrowseTypes.QUEUE_TYPE)
                    };

                case PriraTor.WebApps.Pages.Indexing.Queue queue:
                    return new EwaViewerItemQueue(queue)
                    {
                        CanSelect = PermittedSelection.Contains(BrowseTypes.QUEUE)
                    };

            }
            return null;
        }        

        private List<ViewerContextMenuViewModel> MakeViewerContextMenu()
        {
            return MakeViewerContextMenu(_backPermitted, _forwardPermitted);
        }

        /// <summary>
        /// Builds the menu on first use from the current navigation flags.
        /// </summary>
        private List<ViewerContextMenuViewModel> ViewerContextItems
        {
            get
            {
                if (_viewerContextItems == null)
                {
                    _viewerContextItems = MakeViewerContextMenu();
                }
                return _viewerContextItems;
            }
        }

        /// <summary>
        /// Returns a copy so callers cannot change the cached list; browse_item is not used.
        /// </summary>
        public List<ViewerContextMenuViewModel> GetViewerContextMenu(IViewerItem browse_item)
        {
            return new List<ViewerContextMenuViewModel>(ViewerContextItems);
        }

        public List<ViewerContextMenuViewModel> GetViewerItemContextMenu(IViewerItem browse_item)
        {
            return new List<ViewerContextMenuViewModel> { };
        }

        /// <summary>
        /// Rebuilds the menu at once so the cache reflects the new flag.
        /// </summary>
        public void UpdateBackPermitted(bool permitted)
        {
            _backPermitted = permitted;
            _viewerContextItems = MakeViewerContextMenu();
        }

        public void UpdateForwardPermitted(bool permitted)
        {
            _forwardPermitted = permitted;
            _viewerContextItems = MakeViewerContextMenu();
        }

        /// <summary>
        /// Deleting and renaming are not offered; both report false without touching the item.
        /// </summary>
        public async Task<bool> DeleteObjectAsync(IViewerItem item)
        {
            return false;
        }

        public async Task<bool> RenameObjectAsync(IViewerItem item)
        {
            return false;
        }
    }
}
