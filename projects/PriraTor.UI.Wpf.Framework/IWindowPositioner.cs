using System.Windows;

namespace PriraTor.UI.Wpf;

/// <summary>
/// Interface for window position management in MVP views
/// </summary>
public interface IWindowPositioner
{
    /// <summary>
    /// Apply the saved position to the window
    /// </summary>
    void ApplyPosition(Window window);
    
    /// <summary>
    /// Save the current window position
    /// </summary>
    void RememberPosition(Window window);
}
