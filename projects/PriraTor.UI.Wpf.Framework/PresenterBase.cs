/*
 * Pairs a view model with a view it creates, in a fixed start-up order, and passes view-model
 * property changes to registered commands so their can-execute state refreshes. Initialise runs
 * once per instance: OnInitialise runs first, then the presenter subscribes to view-model events,
 * then it creates the view with the view model as its DataContext, and last it attaches view
 * events. ViewModel must be assigned by the end of OnInitialise, because the next step subscribes
 * to it. PresenterWindow adds showing the view as a window, placing it through a positioner before
 * display and, for dialogs, remembering its position after closing.
 */
using PriraTor.UI.Wpf.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PriraTor.UI.Wpf
{
    public abstract class PresenterBase<TViewModel, TView>
        where TViewModel : ObservableObject
        where TView : FrameworkElement, new()
    {
        protected TView View { get; private set; }
        protected TViewModel ViewModel { get; set; }

        bool _initialised = false;
        Dictionary<string, List<IDelegateCommand>> _watchedProperties;

        public void Initialise()
        {
            // Later calls do nothing, so Show can call Initialise every time without creating a
            // second view.
            if (InitialiseWithoutView())
            {
                AttachView(CreateView());

                OnAttachViewEvents();
            }
        }

        // Returns "true" if this is the first time this presenter has been initialised, "false" if it has been initialised before.
        public bool InitialiseWithoutView()
        {
            // The flag is set before OnInitialise runs, so a re-entrant call from inside it
            // returns false instead of repeating set-up.
            if (!_initialised)
            {
                _initialised = true;
                OnInitialise();
                AttachViewModelEvents();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Override this for views that need more than the parameterless constructor; returning
        /// null makes AttachView throw.
        /// </summary>
        protected virtual TView CreateView() => new TView();

        void AttachView(TView view)
        {
            if (view is null)
                throw new ArgumentNullException(nameof(view));

            View = view;
            // The DataContext is the view model itself, so view bindings resolve against its
            // properties.
            View.DataContext = ViewModel;
        }
        protected abstract void OnInitialise();
        protected abstract void OnAttachViewEvents();

        void AttachViewModelEvents()
        {
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            OnAttachViewModelEvents();
        }
        protected abstract void OnAttachViewModelEvents();

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnViewModelPropertyChanged(sender, e);
        }

        /// <summary>
        /// Links a command to view-model property names so a change to any of them raises the
        /// command's CanExecuteChanged; registering Save for Name and Path refreshes Save whenever
        /// either notifies. The same command is returned so it can be assigned inline.
        /// </summary>
        protected IDelegateCommand Register(IDelegateCommand delegate_command, params string[] watches_properties)
        {
            _watchedProperties ??= new();

            foreach (string watching in watches_properties)
            {
                if (!_watchedProperties.TryGetValue(watching, out var commands))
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
            // Names must match exactly, case included; a null name refreshes nothing, and an empty
            // one refreshes only commands registered under the empty string.
            if (e?.PropertyName is string property_name && (_watchedProperties?.TryGetValue(property_name, out var commands) ?? false))
                commands.ForEach(command => command.RaiseCanExecuteChanged());
        }
    }

    public abstract class PresenterWindow<TViewModel, TView> : PresenterBase<TViewModel, TView>
        where TViewModel : ObservableObject
        where TView : Window, new()
    {
        /// <summary>
        /// Must not be null; NullWindowPositioner serves when no placement should be saved.
        /// </summary>
        readonly IWindowPositioner _windowPositioner;

        protected PresenterWindow(IWindowPositioner window_positioner)
        {
            _windowPositioner = window_positioner ?? throw new ArgumentNullException(nameof(window_positioner));
        }

        protected IntPtr GetViewHandle()
        {
            if (View is null)
                throw new InvalidOperationException("No view attached.");

            // EnsureHandle creates the native window handle if the window has not been shown yet.
            return new System.Windows.Interop.WindowInteropHelper(View).EnsureHandle();
        }

        public void Show()
        {
            Initialise();

            // Position is applied after Initialise, since the view does not exist before it.
            _windowPositioner.ApplyPosition(View);

            View.Show();
        }

        public bool? ShowDialog()
        {
            Initialise();

            _windowPositioner.ApplyPosition(View);

            // ShowDialog blocks until the window closes, so the position remembered next is the
            // final one; Show remembers nothing, and RememberPosition is protected so a subclass
            // can do so for a modeless window.
            var result = View.ShowDialog();

            RememberPosition();

            return result;
        }

        protected void RememberPosition()
        {
            _windowPositioner.RememberPosition(View);
        }
    }
}
