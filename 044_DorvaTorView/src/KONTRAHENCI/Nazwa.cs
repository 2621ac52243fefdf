using System.ComponentModel;

namespace DorvaTor.View.KONTRAHENCI
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class Nazwa
    {
        /// <summary>
        /// Listeners compare PropertyName, not the instance, so a fresh args object with the same
        /// string works the same. The strings are literals: a renamed property needs its entry
        /// changed by hand, or bound controls stop updating.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyJestPolaczenieZHistoria = new PropertyChangedEventArgs("CzyJestPolaczenieZHistoria");
        internal static readonly PropertyChangedEventArgs CzyPodglad = new PropertyChangedEventArgs("CzyPodglad");
        internal static readonly PropertyChangedEventArgs DodajAdres = new PropertyChangedEventArgs("DodajAdres");
        internal static readonly PropertyChangedEventArgs DodajKontrahenta = new PropertyChangedEventArgs("DodajKontrahenta");
        internal static readonly PropertyChangedEventArgs EdycjaAdresu = new PropertyChangedEventArgs("EdycjaAdresu");
        internal static readonly PropertyChangedEventArgs EdytujKontrahenta = new PropertyChangedEventArgs("EdytujKontrahenta");
        internal static readonly PropertyChangedEventArgs Filtry = new PropertyChangedEventArgs("Filtry");
        internal static readonly PropertyChangedEventArgs ListaAdresow = new PropertyChangedEventArgs("ListaAdresow");
        internal static readonly PropertyChangedEventArgs ListaKontrahentow = new PropertyChangedEventArgs("ListaKontrahentow");
        internal static readonly PropertyChangedEventArgs ListaKrajow = new PropertyChangedEventArgs("ListaKrajow");
        internal static readonly PropertyChangedEventArgs Parametry = new PropertyChangedEventArgs("Parametry");
        internal static readonly PropertyChangedEventArgs Pobierz = new PropertyChangedEventArgs("Pobierz");
        internal static readonly PropertyChangedEventArgs PodgladAdresu = new PropertyChangedEventArgs("PodgladAdresu");
        internal static readonly PropertyChangedEventArgs PodgladKontrahenta = new PropertyChangedEventArgs("PodgladKontrahenta");
        internal static readonly PropertyChangedEventArgs RodzajeAdresow = new PropertyChangedEventArgs("RodzajeAdresow");
        internal static readonly PropertyChangedEventArgs UsunAdres = new PropertyChangedEventArgs("UsunAdres");
        internal static readonly PropertyChangedEventArgs UsunKontrahenta = new PropertyChangedEventArgs("UsunKontrahenta");
        internal static readonly PropertyChangedEventArgs WybranyAdres = new PropertyChangedEventArgs("WybranyAdres");
        internal static readonly PropertyChangedEventArgs WybranyKontrahent = new PropertyChangedEventArgs("WybranyKontrahent");
    }
}
