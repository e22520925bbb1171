/*
 * Adapts an asynchronous delegate to WPF's command interface, with an optional predicate that
 * bound controls re-query when RaiseCanExecuteChanged fires.
 */
using System;
using System.Threading.Tasks;

namespace PriraTor.UI.Wpf.Framework
{
    public class AsyncDelegateCommand : IDelegateCommand
    {
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;

        public AsyncDelegateCommand(Func<Task> execute, Func<bool> can_execute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = can_execute;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Without a predicate the command is always enabled. The parameter is ignored.
        /// </summary>
        public bool CanExecute(object parameter) => _canExecute?.Invoke() ?? true;
        /// <summary>
        /// Because this is async void, Execute returns at the first await, and an exception from
        /// the task is rethrown on the captured synchronization context rather than to the caller.
        /// </summary>
        public async void Execute(object parameter) => await _execute();

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
