// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.CodeView), which NuGet does not serve.
using System.Collections.Generic;

namespace DevExpress.Xpf.CodeView
{
    public static class Extensions
    {
        /// <summary>Adds the items to the collection one by one, in their order.</summary>
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (T item in items)
                collection.Add(item);
        }
    }
}
