/*
 * Wraps iManage Work models in ViewerItem objects for the browse window. Each class passes its
 * model to the base constructor, and its Initialise later reads it back from BaseObject to fill
 * Id, Name, Tag and, in most cases, ContainerType. Shortcut items take their Id from the target
 * they point to but keep their own Name.
 */
using PriraTor.Connectors.iManageWork.Library.Models;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using System.Collections.Generic;

namespace PriraTor.Connectors.iManageWork.UI
{
    /// <summary>
    /// The cast in Initialise relies on the constructor having received a BrowseObjectDefinition.
    /// </summary>
    public class iManageViewerItemRoot : ViewerItem
    {
        public iManageViewerItemRoot(BrowseObjectDefinition root_folder) : base(root_folder)
        { }

        public override void Initialise()
        {
            var bo = (BrowseObjectDefinition)BaseObject;
            // Interpolation turns the Id into a string whatever its type.
            Id = $"{ bo.Id }";
            Name = bo.Description;
            // Unlike the other items, Tag holds the definition itself, not a BrowseTypes value.
            Tag = bo;
            ContainerType = ContainerTypes.NotAContainer;
        }
    }

    class iManageViewerItemCustom : ViewerItem
    {
        public iManageViewerItemCustom(Custom custom) : base (custom)
        { }

        public override void Initialise()
        {
            var c = (Custom)BaseObject;
            Id = c.Id;
            Name = c.Description;

            // Maps the workspace type string: "custom1" gives a client, "custom2" a matter, and
            // any other value, null included, a generic custom entry.
            switch (c.WsType)
            {
                case "custom1":
                    Tag = BrowseTypes.CLIENT;
                    break;
                case "custom2":
                    Tag = BrowseTypes.MATTER;
                    break;
                default:
                    Tag = BrowseTypes.CUSTOM;
                    break;
            }

            ContainerType = ContainerTypes.Container;
        }
    }

    class iManageViewerItemWorkspace : ViewerItem
    {
        public iManageViewerItemWorkspace(Workspace workspace) : base(workspace)
        { }

        public iManageViewerItemWorkspace(WorkspaceShortcut workspace_shortcut) : base(workspace_shortcut)
        { }

        public override void Initialise()
        {
            // The type pattern picks the branch by the runtime type the constructor received.
            switch (BaseObject)
            {
                case Workspace w:
                    Id = w.Id;
                    Name = w.Name;
                    break;
                case WorkspaceShortcut w:
                    // A shortcut reports its target's Id; if Target is null, Id becomes null.
                    Id = w.Target?.Id;
                    Name = w.Name;
                    break;
            }

            Tag = BrowseTypes.WORKSPACE;
            ContainerType = ContainerTypes.Container;
        }
    }

    public class iManageViewerItemFolder : ViewerItem
    {
        public iManageViewerItemFolder(Folder folder) : base(folder)
        { }

        public iManageViewerItemFolder(FolderShortcut folder_shortcut) : base(folder_shortcut)
        { }
        
        public override void Initialise()
        {
            switch (BaseObject)
            {
                case Folder f:
                    Id = f.Id;
                    Name = f.Name;
                    break;
                case FolderShortcut f:
                    // As with workspace shortcuts, Id comes from the target and is null when
                    // Target is null.
                    Id = f.Target?.Id;
                    Name = f.Name;
                    break;
            }

            Tag = BrowseTypes.FOLDER;
            ContainerType = ContainerTypes.Container;
        }
    }

    public class iManageViewerItemDocument : ViewerItem
    {
        public iManageViewerItemDocument(Library.Models.Document document) : base(document)
        { }

        public iManageViewerItemDocument(DocumentShortcut document_shortcut) : base(document_shortcut)
        { }

        public override void Initialise()
        {
            switch (BaseObject)
            {
                case Library.Models.Document d:
                    Id = d.Id;
                    Name = d.Name;

                    // Only full documents get extra properties: the size is formatted by
                    // FormatFileSize from Size.Value, and Author and Class are stored as they are.
                    Properties = new Dictionary<string, object>()
                    {
                        { "Size", CommonFunctions.FormatFileSize(d.Size.Value) },
                        { "Author", d.Author },
                        { "Class", d.Class }
                    };
                    break;
                // Shortcut items get no Properties here.
                case DocumentShortcut d:
                    Id = d.Target?.Id;
                    Name = d.Name;
                    break;
            }

            // Unlike the other items, ContainerType is not assigned here.
            Tag = BrowseTypes.DOCUMENT;
        }
    }

    
}
