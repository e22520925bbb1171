/*
 * A presenter that is given an existing view rather than creating one, and makes itself the view's
 * DataContext rather than the view model. It can be detached and attached again. Like
 * PresenterBase, it refreshes commands registered against view-model property names when those
 * properties change. Subclasses must assign ViewModel and then call AttachViewModelEvents
 * themselves, because nothing here does so.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace PriraTor.UI.Wpf.Framework
{
    public abstract class PresenterBaseDeprecated<TViewModel, TView> : IPresenterDeprecated<TView>, IParentPresenter
        where TViewModel : ObservableObject
        where TView : FrameworkElement
    {
        public TView View { get; private set; }
        public TViewModel ViewModel { get; protected set; }

        /// <summary>
        /// Explicit interface path for callers that hold only a FrameworkElement; the cast throws
        /// if the element is not a TView.
        /// </summary>
        void IParentPresenter.AttachView(FrameworkElement view) => AttachView((TView)view);
        public void AttachView(TView view)
        {
            if (view is null)
                throw new ArgumentNullException(nameof(view));

            View = view;
            // Binding paths in the view start from the presenter, so view-model members are
            // reached through its ViewModel property.
            View.DataContext = this;

            // Runs on every attach, including after DetachView.
            AttachViewEvents();
        }

        public void DetachView()
        {
            if (View is not null)
            {
                // Clearing DataContext stops the old view's bindings from resolving against this
                // presenter.
                View.DataContext = null;
                View = default(TView);
            }
        }

        protected virtual void AttachViewEvents() { }
        protected void AttachViewModelEvents()
        {
            // ViewModel must be set before this is called.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        // Property management
        Dictionary<string, List<IDelegateCommand>> _watchedProperties;

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnViewModelPropertyChanged(sender, e);
        }

        protected IDelegateCommand Register(IDelegateCommand delegate_command, params string[] watches_properties)
        {
            _watchedProperties ??= new();

            foreach (string watching in watches_properties)
            {
                if (!_watchedProperties.TryGetValue(watching, out List<IDelegateCommand> commands))
                {
                    commands = new() { delegate_command };
                    _watchedProperties.Add(watching, commands);
                }

                commands.Add(delegate_command);
            }

            return delegate_command;
        }

        protected virtual void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_watchedProperties is null)
                return;

            // Unlike PresenterBase, a null or empty name is taken to mean that all properties
            // changed, and it refreshes every registered command.
            if (string.IsNullOrEmpty(e?.PropertyName))
            {
                foreach (List<IDelegateCommand> all in _watchedProperties.Values)
                    all.ForEach(command => command.RaiseCanExecuteChanged());
            }
            else if (_watchedProperties.TryGetValue(e.PropertyName, out List<IDelegateCommand> commands))
                commands.ForEach(command => command.RaiseCanExecuteChanged());
        }
    }

    public abstract class PresenterWindowBaseDeprecated<TViewModel> : PresenterBaseDeprecated<TViewModel, Window>
       where TViewModel : ObservableObject
    {
        /// <summary>
        /// Gets the native handle the same way as PresenterWindow does, and works before the window
        /// is shown.
        /// </summary>
        protected IntPtr GetViewHandle()
        {
            if (View is null)
                throw new InvalidOperationException("No view attached.");

            return new System.Windows.Interop.WindowInteropHelper(View).EnsureHandle();
        }
    }
}
