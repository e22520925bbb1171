/*
 * A window that loads its XAML layout, then records the constructing thread's current
 * SynchronizationContext, which may be null, for derived classes.
 */
using System.Threading;
using System.Windows;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow
{
    public partial class BrowseWindow : Window
    {
        protected SynchronizationContext SynchronizationContext { get; }

        internal BrowseWindow()
        {
            InitializeComponent();
            SynchronizationContext = SynchronizationContext.Current;
        }
    }
}
