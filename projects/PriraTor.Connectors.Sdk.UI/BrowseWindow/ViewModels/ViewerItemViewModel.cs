using System.Collections.Generic;
using System.Windows.Media;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// A browse window entry wrapping a back-end object; subclasses fill the entry from BaseObject in Initialise,
    /// which the constructor calls.
    /// </summary>
    public abstract class ViewerItemViewModel<TObject> : ObservableObject, IViewerItem
    {
        protected ViewerItemViewModel(TObject base_object)
        {
            BaseObject = base_object;
            Initialise();
        }

        public TObject BaseObject { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public ImageSource Icon { get; set; }
        public Dictionary<string, object> Properties { get; set; }
        public BrowseObjectDefinition Tag { get; set; }
        public ContainerTypes ContainerType { get; set; }
        public bool CanSelect { get; set; }

        public virtual void Initialise()
        {
        }
    }
}
