using System.Windows;

using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Odbc.UI.FrameWork
{
    /// <summary>
    /// A presenter of a window that the caller creates, attaches and shows; the window binds the presenter's members.
    /// </summary>
    internal abstract class WindowPresenter<TView> : ObservableObject
        where TView : Window
    {
        public TView View { get; private set; }

        public void AttachView(TView view)
        {
            View = view;
            View.DataContext = this;
        }
    }
}
