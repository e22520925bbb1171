/*
 * Supplies fixed sample data so the browse window can be shown in the designer without a
 * connector. Every base, search and multi-root mediator call is answered with items built in
 * memory and returned as completed tasks. The collection root leads to five collections, the
 * folder root to five folders, and any other item to five documents. A search always answers five
 * documents. Whether an item may be chosen depends only on whether its kind is in the permitted
 * selection given at construction.
 */
using System.Threading;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.Presenters;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Designer.Mediators
{
    /// <summary>
    /// Sample data for the designer: two roots holding collections and folders, which hold documents.
    /// </summary>
    internal class DesignBrowseWindowMediator : IBrowseWindowBaseMediator, IBrowseWindowSearchMediator, IBrowseWindowMultiRootMediator
    {
        /// <summary>
        /// How many items each non-root list holds; they are numbered 1 to ITEMS.
        /// </summary>
        private const int ITEMS = 5;

        public DesignBrowseWindowMediator(BrowseObjectDefinitions permitted_selection)
        {
            PermittedSelection = permitted_selection;
        }

        public BrowseObjectDefinitions PermittedSelection { get; }

        public IBrowseWindowPresenter Parent { get; private set; }

        public string WindowTitle => "Test Browse Window";

        public void AttachParent(IBrowseWindowPresenter parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Both roots carry number 1, so each id is built from its kind's description and the
        /// number 1.
        /// </summary>
        public Task<List<IViewerItem>> GetRootsAsync(CancellationToken cancellation_token = default)
        {
            return Task.FromResult(new List<IViewerItem>
            {
                Item(DesignBrowseTypes.COLLECTION_ROOT, ContainerTypes.Root, 1),
                Item(DesignBrowseTypes.FOLDER_ROOT, ContainerTypes.Root, 1),
            });
        }

        /// <summary>
        /// The requested id is ignored, and the folder root alone comes back; the presenter
        /// publishes it as the whole starting path.
        /// </summary>
        public Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id, CancellationToken cancellation_token = default)
        {
            return Task.FromResult(new List<IViewerItem> { Item(DesignBrowseTypes.FOLDER_ROOT, ContainerTypes.Root, 1) });
        }

        public Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item, CancellationToken cancellation_token = default)
        {
            // Tags compare by reference, so only these exact definition objects match. The
            // children of a collection or folder, and anything else, fall through to documents.
            if (browse_item.Tag == DesignBrowseTypes.COLLECTION_ROOT)
                return Items(DesignBrowseTypes.COLLECTION, ContainerTypes.Parent);
            if (browse_item.Tag == DesignBrowseTypes.FOLDER_ROOT)
                return Items(DesignBrowseTypes.FOLDER, ContainerTypes.Parent);
            return Items(DesignBrowseTypes.DOCUMENT, ContainerTypes.None);
        }

        public Task<List<IViewerItem>> SearchAsync(IViewerItem browse_item, CancellationToken cancellation_token = default)
        {
            return Items(DesignBrowseTypes.DOCUMENT, ContainerTypes.None);
        }

        public Task<IBrowseObjectDefinitions> GetSearchScopeAsync(ISearchContext browse_item, CancellationToken cancellation_token = default)
        {
            // The context is ignored, and the permitted selection set itself is handed back as the
            // scope.
            return Task.FromResult<IBrowseObjectDefinitions>(PermittedSelection);
        }

        public List<IViewerContextMenuViewModel> GetViewerContextMenu(IViewerItem browse_item)
        {
            // Refresh goes through Parent, which stays null until AttachParent has been called.
            return new List<IViewerContextMenuViewModel>
            {
                new ViewerContextMenuViewModel { Name = "Refresh", ItemCommand = new DelegateCommand(() => Parent.NavigateRefresh()) }
            };
        }

        public List<IViewerContextMenuViewModel> GetViewerItemContextMenu(IViewerItem browse_item)
        {
            return new List<IViewerContextMenuViewModel>();
        }

        public void LogException(Exception ex)
        {
            // Each reported error is shown in a message box instead of being written to a log.
            System.Windows.MessageBox.Show(ex.Message, "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        }

        /// <summary>
        /// Back and forward availability has no use in the designer, so both updates are ignored.
        /// </summary>
        public void UpdateBackPermitted(bool permitted)
        {
        }

        public void UpdateForwardPermitted(bool permitted)
        {
        }

        private Task<List<IViewerItem>> Items(IBrowseObjectDefinition kind, ContainerTypes container_type)
        {
            // Range(1, ITEMS) yields 1 through 5, so the names end in 1 through 5.
            return Task.FromResult(Enumerable.Range(1, ITEMS).Select(x => Item(kind, container_type, x)).ToList());
        }

        private IViewerItem Item(IBrowseObjectDefinition kind, ContainerTypes container_type, int number)
        {
            // A kind outside the permitted selection gives an item whose CanSelect is false.
            return new DesignViewerItem(kind, container_type, number) { CanSelect = PermittedSelection.Contains(kind) };
        }
    }
}
