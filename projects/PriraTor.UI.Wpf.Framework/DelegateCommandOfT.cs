/*
 * Like DelegateCommand, but the command parameter is cast to T and passed to both the action and
 * the predicate.
 */
using System;

namespace PriraTor.UI.Wpf.Framework
{
    public class DelegateCommand<T> : IDelegateCommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public DelegateCommand(Action<T> execute, Func<T, bool> can_execute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = can_execute;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// With no predicate the cast is skipped, since ?. drops the whole call including its
        /// argument. Otherwise, a parameter of another type throws InvalidCastException.
        /// </summary>
        public bool CanExecute(object parameter) => _canExecute?.Invoke((T)parameter) ?? true;
        public void Execute(object parameter) => _execute((T)parameter);

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
