// Stand-in for the DevExpress WPF controls (DevExpress.Mvvm.Native), which NuGet does not serve.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Mvvm.Native
{
    public static class LinqExtensions
    {
        /// <summary>A new observable collection holding the items, in their order.</summary>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return new ObservableCollection<T>(source);
        }
    }
}
