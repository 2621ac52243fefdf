using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class PropertyChangedArgsCache
    {
        internal static readonly PropertyChangedEventArgs Informacja = new PropertyChangedEventArgs("Informacja");
        internal static readonly PropertyChangedEventArgs Modul = new PropertyChangedEventArgs("Modul");
        internal static readonly PropertyChangedEventArgs Stala = new PropertyChangedEventArgs("Stala");
        internal static readonly PropertyChangedEventArgs StalaWaga = new PropertyChangedEventArgs("StalaWaga");
        internal static readonly PropertyChangedEventArgs Stale = new PropertyChangedEventArgs("Stale");
        internal static readonly PropertyChangedEventArgs StaleKwota = new PropertyChangedEventArgs("StaleKwota");
        internal static readonly PropertyChangedEventArgs ZTransakcji = new PropertyChangedEventArgs("ZTransakcji");
        internal static readonly PropertyChangedEventArgs Zaznaczone = new PropertyChangedEventArgs("Zaznaczone");
        internal static readonly PropertyChangedEventArgs ZwiekszajDoPobrania = new PropertyChangedEventArgs("ZwiekszajDoPobrania");
    }
}
