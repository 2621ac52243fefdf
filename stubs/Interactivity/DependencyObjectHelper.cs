// Stand-in for System.Windows.Interactivity (not served by NuGet).
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows.Interactivity
{
    /// <summary>Walks up the element tree.</summary>
    public static class DependencyObjectHelper
    {
        /// <summary>The object, then its parents up to the root: the visual parent, else the logical one.</summary>
        public static IEnumerable<DependencyObject> GetSelfAndAncestors(this DependencyObject dependencyObject)
        {
            while (dependencyObject != null)
            {
                yield return dependencyObject;
                DependencyObject rodzic = dependencyObject is Visual ? VisualTreeHelper.GetParent(dependencyObject) : null;
                dependencyObject = rodzic ?? LogicalTreeHelper.GetParent(dependencyObject);
            }
        }
    }
}
