/*
 * A browse window that records the synchronization context of the thread that constructs it, so
 * that derived classes can marshal work back to that thread.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow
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
