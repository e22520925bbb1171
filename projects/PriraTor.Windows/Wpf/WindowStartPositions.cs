/*
 * Choices for a window's start position; NotDefined comes first, so it is the enum's default
 * value.
 */
namespace PriraTor.Windows.Wpf;

public enum WindowStartPositions
{
    NotDefined,
    StaggeredParent,
    CenterParent,
    CenterScreen,
    Manual,
}
