/*
 * A window positioner that does nothing, for presenters that need no saved window placement.
 */
using System.Windows;

namespace PriraTor.UI.Wpf
{
    public class NullWindowPositioner : IWindowPositioner
    {
        public void ApplyPosition(Window window) { }
        public void RememberPosition(Window window) { }
    }
}
