/*
 * Adds an Active flag that notifies on change to an option whose value is set by the constructor.
 */
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public abstract class ViewerOptionSelected<TObject> : ViewerOptionBase<TObject>
    {
        public bool Active { get { return _active; } set { if (value != _active) { _active = value; NotifyPropertyChanged(nameof(Active)); } } }

        public ViewerOptionSelected(TObject sort_type)
        {
            // Type still has a public setter, so it can be changed later.
            Type = sort_type;
        }

        private bool _active;
    }
}
