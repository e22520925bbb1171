using System.Windows.Input;

namespace PriraTor.UI.Wpf.Framework;

/// <summary>
/// A <see cref="ICommand"/> that encapsulates a delegate.
/// </summary>
public interface IDelegateCommand : ICommand
{
    /// <summary>
    /// Raises <see cref="ICommand.CanExecuteChanged"/>
    /// </summary>
    void RaiseCanExecuteChanged();
}
