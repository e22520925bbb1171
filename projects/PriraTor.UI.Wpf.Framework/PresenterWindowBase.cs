using System.Windows;

namespace PriraTor.UI.Wpf.Framework
{
    /// <summary>
    /// A presenter of a Window that the caller creates and attaches (AttachView), with the view model as set by the subclass.
    /// </summary>
    public abstract class PresenterWindowBase<TViewModel> : PresenterWindowBaseDeprecated<TViewModel>
        where TViewModel : ObservableObject
    {
    }
}
