/*
 * Maps a server Item to a leaf of the browse window: it cannot be opened as a container but can be
 * selected.
 */
using System;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest.UI.ViewModels
{
    /// <summary>A document, selectable where documents are permitted. Its name is its DOCNAME.</summary>
    public class DocumentItemViewModel : ViewerItemViewModel<Item>
    {
        public DocumentItemViewModel(Item item) : base(item)
        {
        }

        public override void Initialise()
        {
            BaseObject.AdditionalProperties.TryGetValue("DOCNAME", out var name);
            Id = BaseObject.Id;
            // A missing DOCNAME leaves name null, which Convert.ToString turns into an empty name.
            Name = Convert.ToString(name);
            Tag = BrowseTypes.DOCUMENT;
            ContainerType = ContainerTypes.None;
            CanSelect = true;
        }
    }
}
