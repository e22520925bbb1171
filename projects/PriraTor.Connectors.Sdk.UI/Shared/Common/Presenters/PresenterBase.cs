using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;
using System;
using System.Windows;
using System.Windows.Interop;


namespace PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters
{
    /// <summary>
    /// Provides a base class for Presenters that control Windows.
    /// </summary>
    public abstract class PresenterBase
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        public Window View { get; private set; }

        /// <summary>
        /// Attaches the view.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public void AttachView(Window view)
        {
            // The view must not be null. The presenter becomes the view's DataContext, so bindings
            // in the view resolve against this presenter.
            View = view ?? throw new ArgumentNullException(nameof(view));
            View.DataContext = this;
        }

        /// <summary>
        /// Detaches the view.
        /// </summary>
        public void DetachView()
        {
            if (View != null)
            {
                // The DataContext is cleared before the reference is dropped, so the window no
                // longer holds on to the presenter.
                View.DataContext = null;
                View = null;
            }
        }

        /// <summary>
        /// Gets a handle to the view. Encapsulates calls to the helper.
        /// </summary>
        /// <returns>The view's window handle.</returns>
        protected IntPtr GetViewHandle()
        {
            if (View == null)
            {
                throw new InvalidOperationException("No view attached.");
            }
            // EnsureHandle creates the Win32 handle even if the window has not been shown yet.
            return new WindowInteropHelper(View).EnsureHandle();
        }
    }
}
