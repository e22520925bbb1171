/*
 * Wraps an asynchronous delegate that takes a typed parameter as a command. Execute casts the
 * object parameter to T and awaits the delegate, and CanExecute asks the optional predicate.
 * RaiseCanExecuteChanged lets owners make bound controls query again.
 */
using System;
using System.Threading.Tasks;

namespace PriraTor.UI.Wpf.Framework
{
    public class AsyncDelegateCommand<T> : IDelegateCommand
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;

        public AsyncDelegateCommand(Func<T, Task> execute, Func<T, bool> can_execute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = can_execute;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// With no predicate the command is always enabled; the parameter is cast to T, so a
        /// parameter of another type throws InvalidCastException.
        /// </summary>
        public bool CanExecute(object parameter) => _canExecute?.Invoke((T)parameter) ?? true;
        /// <summary>
        /// Being async void, Execute returns to its caller at the first incomplete await, so the
        /// caller cannot observe when the work finishes.
        /// </summary>
        public async void Execute(object parameter) => await _execute((T)parameter);

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
