/*
 * Copies any sequence into a new ObservableCollection, adding items one by one in enumeration
 * order; the source is enumerated once and a null source throws.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorvaTor.ModelSTD.ROZSZEZENIA
{
    public static class CollectionExtension
    {
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> enumerable)
        {
            var result = new ObservableCollection<T>();
            foreach (var val in enumerable)
            {
                result.Add(val);
            }
            return result;
        }
    }
}
