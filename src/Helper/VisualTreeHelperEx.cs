/*
 * Helpers for searching the WPF visual and logical trees. FindVisualParent walks upward, and
 * FindVisualChild does a depth-first downward search that returns the first match. The extension
 * methods do breadth-first searches that lazily yield every match below a root.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace ObbeLia.Helper
{
    public static class VisualTreeHelperEx
    {
        /// <summary>
        /// The starting object is tested first, so it is returned itself when it is already a T.
        /// Otherwise the search recurses through visual parents until the root returns null.
        /// </summary>
        public static T FindVisualParent<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            if (dependencyObject == null) return null;
            var parent = dependencyObject as T;
            return parent ?? FindVisualParent<T>(VisualTreeHelper.GetParent(dependencyObject));
        }

        /// <summary>
        /// Includes the starting object, then searches children in index order, depth-first,
        /// returning the first T found or null.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            if (dependencyObject == null)
                return null;

            var grid = dependencyObject as T;
            if (grid != null)
                return grid;

            T child = default(T);

            var childrenCount = VisualTreeHelper.GetChildrenCount(dependencyObject);
            for (var i = 0; i < childrenCount; i++)
            {
                child = FindVisualChild<T>(VisualTreeHelper.GetChild(dependencyObject, i));
                if (child != null)
                    break;
            }

            return child;
        }
    }

    public static class VisualTreehelpers
    {
        /// <summary>
        /// Finds all visual descendants exactly of type T
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
                throw new System.ArgumentNullException("parent");

            var queue = new Queue<DependencyObject>(new[] { parent });

            while (queue.Any())
            {
                var reference = queue.Dequeue();

                var count = VisualTreeHelper.GetChildrenCount(reference);
                for (var i = 0; i < count; ++i)
                {
                    var child = VisualTreeHelper.GetChild(reference, i);
                    if (child is T found)
                    {
                        yield return found;
                    }

                    // Matched children are still queued, so matches nested inside matches are also
                    // yielded.
                    queue.Enqueue(child);
                }
            }
        }

        /// <summary>
        /// Follows the logical tree instead of the visual one, with the same breadth-first order
        /// and the same deferred null check.
        /// </summary>
        public static IEnumerable<T> FindLogicalChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
                throw new System.ArgumentNullException("parent");

            var queue = new Queue<DependencyObject>(new[] { parent });

            while (queue.Any())
            {
                var reference = queue.Dequeue();
                // Logical children can be plain objects such as strings; OfType drops them because
                // they cannot be walked further.
                var children = LogicalTreeHelper.GetChildren(reference).OfType<DependencyObject>();
                foreach (var child in children)
                {
                    if (child is T)
                    {
                        yield return child as T;
                    }
                    queue.Enqueue(child);
                }
            }
        }
    }
}
