/*
 * Finds the visual-tree descendants of a given type by lazy depth-first recursion, yielding each
 * match before searching beneath it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace PriraTor.UI.Wpf.Framework.Extensions
{
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// Every descendant of type T, depth first. The object itself is not tested.
        /// </summary>
        public static IEnumerable<T> FindChildrenOfType<T>(this DependencyObject dependency_object) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependency_object); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(dependency_object, i);

                if (child is T result)
                    yield return result;

                // Each level nests another iterator. For example, with T as TextBlock, a Border
                // holding a StackPanel with two TextBlocks yields the panel's two TextBlocks in
                // child order.
                foreach (T descendant in child.FindChildrenOfType<T>())
                    yield return descendant;
            }
        }
    }
}
