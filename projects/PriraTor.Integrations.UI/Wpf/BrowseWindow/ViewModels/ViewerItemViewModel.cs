/*
 * Base for viewer items that wrap an arbitrary object, with overridable identity, label, icon,
 * properties, tag, container type and selection flag; none of these notify on change.
 */
using System.Collections.Generic;
using System.Windows.Media;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public abstract class ViewerItemViewModel : ObservableObject, IViewerItem
    {
        public object BaseObject { get; set; }
        public virtual string Id { get; set; }
        public virtual string Name { get; set; }
        public virtual ImageSource Icon { get; set; }
        public virtual Dictionary<string, object> Properties { get; set; }
        public virtual IBrowseObjectDefinition Tag { get; set; }
        public virtual ContainerTypes ContainerType { get; set; }

        public virtual bool CanSelect { get; set; }

        public ViewerItemViewModel(object base_object)
        {
            BaseObject = base_object;
            // Initialise runs from this base constructor. An override therefore sees BaseObject
            // already set, but it runs before the derived constructor body.
            Initialise();
        }

        /// <summary>
        /// Does nothing unless overridden.
        /// </summary>
        public virtual void Initialise()
        {

        }
    }
}
