using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class NazwyWlasciwosci
    {
        internal static readonly PropertyChangedEventArgs CzyDrobnica = new PropertyChangedEventArgs("CzyDrobnica");
        internal static readonly PropertyChangedEventArgs CzyGrupowac = new PropertyChangedEventArgs("CzyGrupowac");
        internal static readonly PropertyChangedEventArgs CzySkompletowana = new PropertyChangedEventArgs("CzySkompletowana");
        internal static readonly PropertyChangedEventArgs CzyWymaganyDodatkowySkan = new PropertyChangedEventArgs("CzyWymaganyDodatkowySkan");
        internal static readonly PropertyChangedEventArgs DataKompletacji = new PropertyChangedEventArgs("DataKompletacji");
        internal static readonly PropertyChangedEventArgs DodatkoweKody = new PropertyChangedEventArgs("DodatkoweKody");
        internal static readonly PropertyChangedEventArgs Grupowalna = new PropertyChangedEventArgs("Grupowalna");
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs IdAsortymentu = new PropertyChangedEventArgs("IdAsortymentu");
        internal static readonly PropertyChangedEventArgs IdPozycji = new PropertyChangedEventArgs("IdPozycji");
        internal static readonly PropertyChangedEventArgs Ilosc = new PropertyChangedEventArgs("Ilosc");
        internal static readonly PropertyChangedEventArgs IloscPozostalaTowarow = new PropertyChangedEventArgs("IloscPozostalaTowarow");
        internal static readonly PropertyChangedEventArgs IloscSkompletowanychTowarow = new PropertyChangedEventArgs("IloscSkompletowanychTowarow");
        internal static readonly PropertyChangedEventArgs IloscTowarowDoKompletacji = new PropertyChangedEventArgs("IloscTowarowDoKompletacji");
        internal static readonly PropertyChangedEventArgs JednostkaMiary = new PropertyChangedEventArgs("JednostkaMiary");
        internal static readonly PropertyChangedEventArgs Kod = new PropertyChangedEventArgs("Kod");
        internal static readonly PropertyChangedEventArgs Kolor = new PropertyChangedEventArgs("Kolor");
        internal static readonly PropertyChangedEventArgs Lokalizacja = new PropertyChangedEventArgs("Lokalizacja");
        internal static readonly PropertyChangedEventArgs Miniatura = new PropertyChangedEventArgs("Miniatura");
        internal static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        internal static readonly PropertyChangedEventArgs Nick = new PropertyChangedEventArgs("Nick");
        internal static readonly PropertyChangedEventArgs OpisPozycji = new PropertyChangedEventArgs("OpisPozycji");
        internal static readonly PropertyChangedEventArgs OpisTowaru = new PropertyChangedEventArgs("OpisTowaru");
        internal static readonly PropertyChangedEventArgs Stan = new PropertyChangedEventArgs("Stan");
        internal static readonly PropertyChangedEventArgs Symbol = new PropertyChangedEventArgs("Symbol");
    }
}
