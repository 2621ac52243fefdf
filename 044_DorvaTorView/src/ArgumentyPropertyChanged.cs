using System.ComponentModel;

namespace DorvaTor.View
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class ArgumentyPropertyChanged
    {
        internal static readonly PropertyChangedEventArgs CzyIdPomocy = new PropertyChangedEventArgs("CzyIdPomocy");
        internal static readonly PropertyChangedEventArgs CzyJestPolaczenieZHistoria = new PropertyChangedEventArgs("CzyJestPolaczenieZHistoria");
        internal static readonly PropertyChangedEventArgs CzyPodglad = new PropertyChangedEventArgs("CzyPodglad");
        internal static readonly PropertyChangedEventArgs CzyUstawioneIdPomocy = new PropertyChangedEventArgs("CzyUstawioneIdPomocy");
        internal static readonly PropertyChangedEventArgs CzyZapisane = new PropertyChangedEventArgs("CzyZapisane");
        internal static readonly PropertyChangedEventArgs CzyZapisany = new PropertyChangedEventArgs("CzyZapisany");
        internal static readonly PropertyChangedEventArgs DodajAsortyment = new PropertyChangedEventArgs("DodajAsortyment");
        internal static readonly PropertyChangedEventArgs EdytujAsortyment = new PropertyChangedEventArgs("EdytujAsortyment");
        internal static readonly PropertyChangedEventArgs IdPomocy = new PropertyChangedEventArgs("IdPomocy");
        internal static readonly PropertyChangedEventArgs ListaAsortymentow = new PropertyChangedEventArgs("ListaAsortymentow");
        internal static readonly PropertyChangedEventArgs OtworzPomoc = new PropertyChangedEventArgs("OtworzPomoc");
        internal static readonly PropertyChangedEventArgs Parametry = new PropertyChangedEventArgs("Parametry");
        internal static readonly PropertyChangedEventArgs PodgladAsortymentu = new PropertyChangedEventArgs("PodgladAsortymentu");
        internal static readonly PropertyChangedEventArgs RodzajeAsortymentu = new PropertyChangedEventArgs("RodzajeAsortymentu");
        internal static readonly PropertyChangedEventArgs StawkiVAT = new PropertyChangedEventArgs("StawkiVAT");
        internal static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
        internal static readonly PropertyChangedEventArgs UsunAsortyment = new PropertyChangedEventArgs("UsunAsortyment");
        internal static readonly PropertyChangedEventArgs WybranyAsortyment = new PropertyChangedEventArgs("WybranyAsortyment");
        internal static readonly PropertyChangedEventArgs WyswietlanyAsortyment = new PropertyChangedEventArgs("WyswietlanyAsortyment");
        internal static readonly PropertyChangedEventArgs Wyszukaj = new PropertyChangedEventArgs("Wyszukaj");
        internal static readonly PropertyChangedEventArgs ZainstalowaneDrukarki = new PropertyChangedEventArgs("ZainstalowaneDrukarki");
        internal static readonly PropertyChangedEventArgs Zapisz = new PropertyChangedEventArgs("Zapisz");
    }
}
