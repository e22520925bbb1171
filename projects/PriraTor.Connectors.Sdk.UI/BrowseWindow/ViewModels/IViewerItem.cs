/*
 * One browsable entry: identity, display name and icon, free-form properties, its object type tag,
 * its container kind and whether the user may select it.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    public interface IViewerItem
    {
        string Id { get; set; }
        string Name { get; set; }
        ImageSource Icon { get; set; }
        Dictionary<string,object> Properties { get; set; }
        Shared.Common.BrowseObjectDefinition Tag { get; set; }
        Shared.Common.ContainerTypes ContainerType { get; set; }
        bool CanSelect { get; set; }
    }
}
