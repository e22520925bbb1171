/*
 * Searches the visual tree below an element for the first descendant of a given type.
 */
using System.Windows;
using System.Windows.Media;

namespace PriraTor.UI.Wpf.Framework.Extensions
{
    // Extension methods to interact with a DependencyObject.
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// The search is depth-first: each child and its whole subtree are searched before the next
        /// sibling, so a match nested under the first child beats a direct later child. The
        /// starting element itself is never returned, and null means no match.
        /// </summary>
        public static T FindChild<T>(this DependencyObject dependency_object) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependency_object); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(dependency_object, i);

                if (child is T result)
                    return result;
                else
                {
                    T recursive = FindChild<T>(child);

                    if (recursive is not null)
                        return recursive;
                }
            }

            return null;
        }
    }
}
