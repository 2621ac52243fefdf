using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorvaTor.Utils.ExtensionMethods
{
    /// <summary>
    /// Adds many items to an ObservableCollection one by one, in the order given.
    /// </summary>
    public static class ObservableCollectionExtensions
    {
        public static void AddRange<T>(this ObservableCollection<T> kolekcja, IEnumerable<T> elementy)
        {
            foreach (T element in elementy)
            {
                kolekcja.Add(element);
            }
        }
    }
}
