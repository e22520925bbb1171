using System;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels
{
    /// <summary>
    /// The command of 103's view models: the UI framework's DelegateCommand with its parameter as an object.
    /// </summary>
    public class RelayCommand : DelegateCommand<object>
    {
        public RelayCommand(Action<object> execute) : base(execute)
        {
        }
    }
}
