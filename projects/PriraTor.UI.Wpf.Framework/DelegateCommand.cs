/*
 * Adapts a synchronous action to WPF's command interface. The optional predicate decides
 * CanExecute, and RaiseCanExecuteChanged tells bound controls to ask again.
 */
using System;

namespace PriraTor.UI.Wpf.Framework
{
    public class DelegateCommand : IDelegateCommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public DelegateCommand(Action execute, Func<bool> can_execute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = can_execute;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Without a predicate the command is always enabled. The parameter is ignored.
        /// </summary>
        public bool CanExecute(object parameter) => _canExecute?.Invoke() ?? true;
        public void Execute(object parameter) => _execute();

        /// <summary>
        /// Nothing raises the event on its own, so call this whenever the predicate's inputs
        /// change, or controls keep their old enabled state.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
