using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class PropertyNames
    {
        internal static readonly PropertyChangedEventArgs Niestandard = new PropertyChangedEventArgs("Niestandard");
        internal static readonly PropertyChangedEventArgs dataDostawy = new PropertyChangedEventArgs("dataDostawy");
        internal static readonly PropertyChangedEventArgs dataDostawySpecified = new PropertyChangedEventArgs("dataDostawySpecified");
        internal static readonly PropertyChangedEventArgs dataZaladunku = new PropertyChangedEventArgs("dataZaladunku");
        internal static readonly PropertyChangedEventArgs dataZaladunkuSpecified = new PropertyChangedEventArgs("dataZaladunkuSpecified");
        internal static readonly PropertyChangedEventArgs gabaryt = new PropertyChangedEventArgs("gabaryt");
        internal static readonly PropertyChangedEventArgs iloscZwracanychPaletEUR = new PropertyChangedEventArgs("iloscZwracanychPaletEUR");
        internal static readonly PropertyChangedEventArgs masa = new PropertyChangedEventArgs("masa");
        internal static readonly PropertyChangedEventArgs masaSpecified = new PropertyChangedEventArgs("masaSpecified");
        internal static readonly PropertyChangedEventArgs miejsceDoreczenia = new PropertyChangedEventArgs("miejsceDoreczenia");
        internal static readonly PropertyChangedEventArgs miejsceOdbioru = new PropertyChangedEventArgs("miejsceOdbioru");
        internal static readonly PropertyChangedEventArgs numerNadania = new PropertyChangedEventArgs("numerNadania");
        internal static readonly PropertyChangedEventArgs numerPrzesylkiKlienta = new PropertyChangedEventArgs("numerPrzesylkiKlienta");
        internal static readonly PropertyChangedEventArgs opakowanie = new PropertyChangedEventArgs("opakowanie");
        internal static readonly PropertyChangedEventArgs ostroznie = new PropertyChangedEventArgs("ostroznie");
        internal static readonly PropertyChangedEventArgs paleta = new PropertyChangedEventArgs("paleta");
        internal static readonly PropertyChangedEventArgs platnik = new PropertyChangedEventArgs("platnik");
        internal static readonly PropertyChangedEventArgs pobranie = new PropertyChangedEventArgs("pobranie");
        internal static readonly PropertyChangedEventArgs ponadgabaryt = new PropertyChangedEventArgs("ponadgabaryt");
        internal static readonly PropertyChangedEventArgs powiadomienieNadawcy = new PropertyChangedEventArgs("powiadomienieNadawcy");
        internal static readonly PropertyChangedEventArgs powiadomienieOdbiorcy = new PropertyChangedEventArgs("powiadomienieOdbiorcy");
        internal static readonly PropertyChangedEventArgs subPaleta = new PropertyChangedEventArgs("subPaleta");
        internal static readonly PropertyChangedEventArgs ubezpieczenie = new PropertyChangedEventArgs("ubezpieczenie");
        internal static readonly PropertyChangedEventArgs wartosc = new PropertyChangedEventArgs("wartosc");
        internal static readonly PropertyChangedEventArgs zalaczonaFV = new PropertyChangedEventArgs("zalaczonaFV");
        internal static readonly PropertyChangedEventArgs zalaczoneInne = new PropertyChangedEventArgs("zalaczoneInne");
        internal static readonly PropertyChangedEventArgs zalaczonyWZ = new PropertyChangedEventArgs("zalaczonyWZ");
        internal static readonly PropertyChangedEventArgs zawartosc = new PropertyChangedEventArgs("zawartosc");
        internal static readonly PropertyChangedEventArgs zwracanaFV = new PropertyChangedEventArgs("zwracanaFV");
        internal static readonly PropertyChangedEventArgs zwracaneInne = new PropertyChangedEventArgs("zwracaneInne");
        internal static readonly PropertyChangedEventArgs zwracanyWZ = new PropertyChangedEventArgs("zwracanyWZ");
    }
}
