/*
 * Typed ICommand that casts the bound command parameter to T and passes it to an Action<T> and to
 * an optional Func<T, bool> predicate.
 */
using System;
using System.Windows.Input;

namespace PriraTor.PluginUtils.Wpf
{
    public class RelayCommand<T> : ICommand
    {
        #region Private Members

        private readonly Action<T> _targetExecuteMethod;

        private readonly Func<T, bool> _targetCanExecuteMethod;

        #endregion

        #region Constructors

        public RelayCommand(Action<T> executeMethod)
        {
            _targetExecuteMethod = executeMethod;
        }

        public RelayCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            _targetExecuteMethod = executeMethod;
            _targetCanExecuteMethod = canExecuteMethod;
        }

        #endregion

        #region Public Methods

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Implementation of ICommand

        bool ICommand.CanExecute(object parameter)
        {
            // For example, with T = int? default(T) is null, so a null parameter reaches the
            // predicate as a null int?; with T = int the guard below returns false instead.
            if (_targetCanExecuteMethod != null)
            {
                // For a non-nullable value-type T, a null parameter cannot be unboxed; WPF may call
                // CanExecute with null before binding completes, so report not executable.
                if (parameter == null && default(T) != null)
                {
                    return false;
                }
                return _targetCanExecuteMethod((T)parameter);
            }

            if (_targetExecuteMethod != null)
            {
                return true;
            }
            return false;
        }

        public event EventHandler CanExecuteChanged;

        void ICommand.Execute(object parameter)
        {
            // Unlike CanExecute, there is no null guard here: a null parameter with a non-nullable
            // value-type T, or a parameter of another type, makes the cast throw.
            _targetExecuteMethod?.Invoke((T)parameter);
        }
        #endregion
    }
}
