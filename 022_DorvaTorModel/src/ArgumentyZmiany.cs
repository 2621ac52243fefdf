using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class ArgumentyZmiany
    {
        internal static readonly PropertyChangedEventArgs AutomatycznaRezerwacja = new PropertyChangedEventArgs("AutomatycznaRezerwacja");
        internal static readonly PropertyChangedEventArgs CzyDataDoreczenia = new PropertyChangedEventArgs("CzyDataDoreczenia");
        internal static readonly PropertyChangedEventArgs DataDoreczenia = new PropertyChangedEventArgs("DataDoreczenia");
        internal static readonly PropertyChangedEventArgs DataOdbioru = new PropertyChangedEventArgs("DataOdbioru");
        internal static readonly PropertyChangedEventArgs GodzinaDoreczeniaDo = new PropertyChangedEventArgs("GodzinaDoreczeniaDo");
        internal static readonly PropertyChangedEventArgs GodzinaDoreczeniaOd = new PropertyChangedEventArgs("GodzinaDoreczeniaOd");
        internal static readonly PropertyChangedEventArgs GodzinaOdbioruDo = new PropertyChangedEventArgs("GodzinaOdbioruDo");
        internal static readonly PropertyChangedEventArgs GodzinaOdbioruOd = new PropertyChangedEventArgs("GodzinaOdbioruOd");
        internal static readonly PropertyChangedEventArgs IdOperatora = new PropertyChangedEventArgs("IdOperatora");
        internal static readonly PropertyChangedEventArgs LiczbaPaczek = new PropertyChangedEventArgs("LiczbaPaczek");
        internal static readonly PropertyChangedEventArgs LiczbaPozycji = new PropertyChangedEventArgs("LiczbaPozycji");
        internal static readonly PropertyChangedEventArgs MiejsceDoreczenia = new PropertyChangedEventArgs("MiejsceDoreczenia");
        internal static readonly PropertyChangedEventArgs MiejscePodjecia = new PropertyChangedEventArgs("MiejscePodjecia");
        internal static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        internal static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        internal static readonly PropertyChangedEventArgs Paczki = new PropertyChangedEventArgs("Paczki");
        internal static readonly PropertyChangedEventArgs Platnosc = new PropertyChangedEventArgs("Platnosc");
        internal static readonly PropertyChangedEventArgs Podmioty = new PropertyChangedEventArgs("Podmioty");
        internal static readonly PropertyChangedEventArgs Produkt = new PropertyChangedEventArgs("Produkt");
        internal static readonly PropertyChangedEventArgs Referencje = new PropertyChangedEventArgs("Referencje");
        internal static readonly PropertyChangedEventArgs Szablon = new PropertyChangedEventArgs("Szablon");
    }
}
