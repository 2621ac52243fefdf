/*
 * Holds one PropertyChangedEventArgs per property name as static readonly fields. Each instance is
 * created once, when the class is first used, and the same object can be passed for every change
 * notification of that property instead of a new one being allocated each time.
 */
using System.ComponentModel;

namespace DorvaTor.View
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class Nameof
    {
        /// <summary>
        /// Each string must equal the declared property name exactly, case included, because a WPF
        /// binding reacts only to the name it is bound to. A field whose text no longer matches its
        /// property still compiles, but its notifications reach no binding, so rename both
        /// together.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyPodglad = new PropertyChangedEventArgs("CzyPodglad");
        internal static readonly PropertyChangedEventArgs CzyZapisane = new PropertyChangedEventArgs("CzyZapisane");
        internal static readonly PropertyChangedEventArgs Definicja = new PropertyChangedEventArgs("Definicja");
        internal static readonly PropertyChangedEventArgs DostepneFormaty = new PropertyChangedEventArgs("DostepneFormaty");
        internal static readonly PropertyChangedEventArgs DostepneKonteksty = new PropertyChangedEventArgs("DostepneKonteksty");
        internal static readonly PropertyChangedEventArgs DostepneRodzaje = new PropertyChangedEventArgs("DostepneRodzaje");
        internal static readonly PropertyChangedEventArgs DostepneZrodla = new PropertyChangedEventArgs("DostepneZrodla");
        internal static readonly PropertyChangedEventArgs EdytujDefinicje = new PropertyChangedEventArgs("EdytujDefinicje");
        internal static readonly PropertyChangedEventArgs EksportujDefinicje = new PropertyChangedEventArgs("EksportujDefinicje");
        internal static readonly PropertyChangedEventArgs ImportujDefinicje = new PropertyChangedEventArgs("ImportujDefinicje");
        internal static readonly PropertyChangedEventArgs RodzajeUwagi = new PropertyChangedEventArgs("RodzajeUwagi");
        internal static readonly PropertyChangedEventArgs UsunDefinicje = new PropertyChangedEventArgs("UsunDefinicje");
        internal static readonly PropertyChangedEventArgs WybranaDefinicja = new PropertyChangedEventArgs("WybranaDefinicja");
        internal static readonly PropertyChangedEventArgs WyswietlonaUwaga = new PropertyChangedEventArgs("WyswietlonaUwaga");
        internal static readonly PropertyChangedEventArgs WyswietloneDefinicje = new PropertyChangedEventArgs("WyswietloneDefinicje");
        internal static readonly PropertyChangedEventArgs Zapisz = new PropertyChangedEventArgs("Zapisz");
    }
}
