using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class EdiProperties
    {
        internal static readonly PropertyChangedEventArgs CzyDrukarkaTermiczna = new PropertyChangedEventArgs("CzyDrukarkaTermiczna");
        internal static readonly PropertyChangedEventArgs CzyNiebezpieczna = new PropertyChangedEventArgs("CzyNiebezpieczna");
        internal static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        internal static readonly PropertyChangedEventArgs FormatEtykiety = new PropertyChangedEventArgs("FormatEtykiety");
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs IdHistorii = new PropertyChangedEventArgs("IdHistorii");
        internal static readonly PropertyChangedEventArgs IdListu = new PropertyChangedEventArgs("IdListu");
        internal static readonly PropertyChangedEventArgs Kod = new PropertyChangedEventArgs("Kod");
        internal static readonly PropertyChangedEventArgs Liczba = new PropertyChangedEventArgs("Liczba");
        internal static readonly PropertyChangedEventArgs Lokacja = new PropertyChangedEventArgs("Lokacja");
        internal static readonly PropertyChangedEventArgs MetryLadowne = new PropertyChangedEventArgs("MetryLadowne");
        internal static readonly PropertyChangedEventArgs MiejscPaletowych = new PropertyChangedEventArgs("MiejscPaletowych");
        internal static readonly PropertyChangedEventArgs MiejscePaletoweJednostka = new PropertyChangedEventArgs("MiejscePaletoweJednostka");
        internal static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        internal static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs("Numer");
        internal static readonly PropertyChangedEventArgs NumerKontenera = new PropertyChangedEventArgs("NumerKontenera");
        internal static readonly PropertyChangedEventArgs ObjetoscCalkowita = new PropertyChangedEventArgs("ObjetoscCalkowita");
        internal static readonly PropertyChangedEventArgs ObjetoscJednostka = new PropertyChangedEventArgs("ObjetoscJednostka");
        internal static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        internal static readonly PropertyChangedEventArgs Oznaczenie = new PropertyChangedEventArgs("Oznaczenie");
        internal static readonly PropertyChangedEventArgs Pietrowanie = new PropertyChangedEventArgs("Pietrowanie");
        internal static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        internal static readonly PropertyChangedEventArgs TemperaturaJednostka = new PropertyChangedEventArgs("TemperaturaJednostka");
        internal static readonly PropertyChangedEventArgs TemperaturaMax = new PropertyChangedEventArgs("TemperaturaMax");
        internal static readonly PropertyChangedEventArgs TemperaturaMin = new PropertyChangedEventArgs("TemperaturaMin");
        internal static readonly PropertyChangedEventArgs TowarNiebezpieczny = new PropertyChangedEventArgs("TowarNiebezpieczny");
        internal static readonly PropertyChangedEventArgs Typ = new PropertyChangedEventArgs("Typ");
        internal static readonly PropertyChangedEventArgs TypPaczki = new PropertyChangedEventArgs("TypPaczki");
        internal static readonly PropertyChangedEventArgs WagaCalkowita = new PropertyChangedEventArgs("WagaCalkowita");
        internal static readonly PropertyChangedEventArgs WagaJednostka = new PropertyChangedEventArgs("WagaJednostka");
        internal static readonly PropertyChangedEventArgs WagaNetto = new PropertyChangedEventArgs("WagaNetto");
        internal static readonly PropertyChangedEventArgs WymiaryJednostka = new PropertyChangedEventArgs("WymiaryJednostka");
        internal static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
    }
}
