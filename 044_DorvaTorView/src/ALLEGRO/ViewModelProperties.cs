using System.ComponentModel;

namespace DorvaTor.View.ALLEGRO
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class ViewModelProperties
    {
        internal static readonly PropertyChangedEventArgs DostepneGabaryty = new PropertyChangedEventArgs("DostepneGabaryty");
        internal static readonly PropertyChangedEventArgs DostepneRodzajeUbezpieczenia = new PropertyChangedEventArgs("DostepneRodzajeUbezpieczenia");
        internal static readonly PropertyChangedEventArgs DostepneSerwisy = new PropertyChangedEventArgs("DostepneSerwisy");
        internal static readonly PropertyChangedEventArgs DostepneSposobyNadaniaPrzesylki = new PropertyChangedEventArgs("DostepneSposobyNadaniaPrzesylki");
        internal static readonly PropertyChangedEventArgs DostepneStatusy = new PropertyChangedEventArgs("DostepneStatusy");
        internal static readonly PropertyChangedEventArgs DostepneStatusyZamowienia = new PropertyChangedEventArgs("DostepneStatusyZamowienia");
        internal static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
        internal static readonly PropertyChangedEventArgs UstawieniaLiczbyPaczek = new PropertyChangedEventArgs("UstawieniaLiczbyPaczek");
        internal static readonly PropertyChangedEventArgs UstawieniaOpisu = new PropertyChangedEventArgs("UstawieniaOpisu");
        internal static readonly PropertyChangedEventArgs UstawieniaReferencji = new PropertyChangedEventArgs("UstawieniaReferencji");
        internal static readonly PropertyChangedEventArgs UstawieniaTytulu = new PropertyChangedEventArgs("UstawieniaTytulu");
        internal static readonly PropertyChangedEventArgs UstawieniaUbezpieczenia = new PropertyChangedEventArgs("UstawieniaUbezpieczenia");
        internal static readonly PropertyChangedEventArgs UstawieniaWagi = new PropertyChangedEventArgs("UstawieniaWagi");
        internal static readonly PropertyChangedEventArgs UstawieniaWymiarow = new PropertyChangedEventArgs("UstawieniaWymiarow");
    }
}
