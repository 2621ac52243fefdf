using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class RekordZrolaDoWyboruProps
    {
        internal static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        internal static readonly PropertyChangedEventArgs RodzajZrodla = new PropertyChangedEventArgs("RodzajZrodla");
        internal static readonly PropertyChangedEventArgs Zaznaczone = new PropertyChangedEventArgs("Zaznaczone");
    }
}
