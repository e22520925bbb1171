using System.Collections.Generic;
using System.Windows.Media;

namespace PriraTor.Integrations.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// An entry of the browse window, wrapping the connector's object (BaseObject), which the caller gets back when
    /// the entry is chosen.
    /// </summary>
    public interface IViewerItem
    {
        object BaseObject { get; set; }
        string Id { get; set; }
        string Name { get; set; }
        ImageSource Icon { get; set; }
        Dictionary<string, object> Properties { get; set; }
        /// <summary>
        /// The kind of object, checked against what may be selected or searched.
        /// </summary>
        IBrowseObjectDefinition Tag { get; set; }
        ContainerTypes ContainerType { get; set; }
        bool CanSelect { get; set; }
    }
}
