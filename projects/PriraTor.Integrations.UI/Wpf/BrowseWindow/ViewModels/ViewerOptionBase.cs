/*
 * Shared shape of a menu option: a label, the enum value it stands for and a command to apply it.
 * None of these notify on change.
 */
using System.Windows.Input;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public abstract class ViewerOptionBase<TObject> : ObservableObject
    {
        public string Name { get; set; }
        public TObject Type { get; set; }
        public ICommand SetOptionCommand { get; set; }

        protected ViewerOptionBase()
        {
        }
    }
}
