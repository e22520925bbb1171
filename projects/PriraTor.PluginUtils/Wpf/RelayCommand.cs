/*
 * Parameterless ICommand that forwards Execute to an Action and CanExecute to an optional
 * Func<bool>, ignoring the command parameter throughout.
 */
using System;
using System.Windows.Input;

namespace PriraTor.PluginUtils.Wpf
{
    public class RelayCommand : ICommand
    {
        #region Private Members

        private readonly Action _targetExecuteMethod;

        private readonly Func<bool> _targetCanExecuteMethod;

        #endregion

        #region Constructors

        public RelayCommand(Action executeMethod)
        {
            _targetExecuteMethod = executeMethod;
        }

        public RelayCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            _targetExecuteMethod = executeMethod;
            _targetCanExecuteMethod = canExecuteMethod;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// CanExecuteChanged is raised only here, so owners must call this whenever state read by
        /// the predicate changes, or bound controls keep a stale enabled state.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Implementation of ICommand

        bool ICommand.CanExecute(object parameter)
        {
            if (_targetCanExecuteMethod != null)
            {
                return _targetCanExecuteMethod();
            }

            // Without a predicate the command is executable whenever an execute action was given;
            // a null action gives false, and Execute then does nothing.
            if (_targetExecuteMethod != null)
            {
                return true;
            }
            return false;
        }

        public event EventHandler CanExecuteChanged;

        void ICommand.Execute(object parameter)
        {
            _targetExecuteMethod?.Invoke();
        }
        #endregion
    }
}
