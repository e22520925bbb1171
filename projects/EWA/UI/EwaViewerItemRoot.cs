/*
 * Viewer items for each level of the EWA browse tree. Each Initialise fills Id, Name, Tag and
 * ContainerType; the page, queue type and queue items read these from the wrapped BaseObject. The
 * mediator picks the item class by the wrapped object's type, and dispatches on the class when
 * expanding a node or returning a selection.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.Ewa.UI
{
    /// <summary>
    /// Top node named "Pages"; it sets no Id and is the only item with the Root container type.
    /// </summary>
    public class EwaViewerItemRoot : ViewerItem
    {
        public EwaViewerItemRoot(object root_folder = null) : base(root_folder)
        {}

        public override void Initialise()
        {
            Name = "Pages";
            Tag = BrowseTypes.ROOT;
            ContainerType = ContainerTypes.Root;
        }
    }

    /// <summary>
    /// Fixed folder whose Id and Name are both "DFA Pages"; like the RIA folder, it carries the
    /// ROOT tag rather than a page tag.
    /// </summary>
    public class EwaViewerItemDfaRoot : ViewerItem
    {
        public EwaViewerItemDfaRoot(object root_folder = null) : base(root_folder)
        { }

        public override void Initialise()
        {
            Id = "DFA Pages";
            Name = "DFA Pages";
            Tag = BrowseTypes.ROOT;
            ContainerType = ContainerTypes.Folder;
        }
    }

    public class EwaViewerItemRiaRoot : ViewerItem
    {
        public EwaViewerItemRiaRoot(object root_folder = null) : base(root_folder)
        { }

        public override void Initialise()
        {
            Id = "RIA Pages";
            Name = "RIA Pages";
            Tag = BrowseTypes.ROOT;
            ContainerType = ContainerTypes.Folder;
        }
    }

    /// <summary>
    /// Expects BaseObject to be an IndexingPage; any other object makes the cast in Initialise
    /// throw.
    /// </summary>
    public class EwaViewerItemDfaPage : ViewerItem
    {
        public EwaViewerItemDfaPage(object folder) : base(folder)
        {}

        public override void Initialise()
        {
            var page = (PriraTor.WebApps.Pages.Indexing.IndexingPage)BaseObject;
            
            Id = page.Id;
            Name = page.Name;
            Tag = BrowseTypes.DFA_PAGE;
            ContainerType = ContainerTypes.Folder;
        }
    }

    /// <summary>
    /// Same shape as the DFA page item, but tagged RIA_PAGE; its Id is what GetQueueTypesAsync
    /// receives.
    /// </summary>
    public class EwaViewerItemRiaPage : ViewerItem
    {
        public EwaViewerItemRiaPage(object folder) : base(folder)
        { }

        public override void Initialise()
        {
            var page = (PriraTor.WebApps.Pages.Indexing.IndexingPage)BaseObject;

            Id = page.Id;
            Name = page.Name;
            Tag = BrowseTypes.RIA_PAGE;
            ContainerType = ContainerTypes.Folder;
        }
    }

    public class EwaViewerItemQueueType : ViewerItem
    {
        public EwaViewerItemQueueType(object folder) : base(folder)
        { }

        public override void Initialise()
        {
            var page = (PriraTor.WebApps.Pages.Indexing.QueueType)BaseObject;

            // The viewer Id is a string, so the wrapped Id is converted with ToString; this string
            // is what GetQueuesAsync receives.
            Id = page.Id.ToString() ;
            Name = page.Name;
            Tag = BrowseTypes.QUEUE_TYPE;
            ContainerType = ContainerTypes.Folder;
        }
    }

    /// <summary>
    /// Deepest level the mediator expands into, yet still marked as a folder container.
    /// </summary>
    public class EwaViewerItemQueue : ViewerItem
    {
        public EwaViewerItemQueue(object folder) : base(folder)
        { }

        public override void Initialise()
        {
            var page = (PriraTor.WebApps.Pages.Indexing.Queue)BaseObject;

            Id = page.Id.ToString();
            Name = page.Name;
            Tag = BrowseTypes.QUEUE;
            ContainerType = ContainerTypes.Folder;
        }
    }
}
