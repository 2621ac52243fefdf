/*
 * Holds shared argument objects for names that, apart from Niestandard, all start with a
 * lower-case letter, among them pairs such as masa and masaSpecified. Each object is built once by
 * the static initialiser and then passed by reference to every handler of a notification with that
 * name.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class PropertyNames
    {
        /// <summary>
        /// Niestandard comes first because ordinal order puts upper-case N ahead of every
        /// lower-case letter; the rest follow in ordinal order.
        /// </summary>
        public static readonly PropertyChangedEventArgs Niestandard = new PropertyChangedEventArgs("Niestandard");
        /// <summary>
        /// dataDostawy and dataDostawySpecified are separate names; a change to one raises only its
        /// own notification unless the raising code also sends the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs dataDostawy = new PropertyChangedEventArgs("dataDostawy");
        public static readonly PropertyChangedEventArgs dataDostawySpecified = new PropertyChangedEventArgs("dataDostawySpecified");
        public static readonly PropertyChangedEventArgs dataZaladunku = new PropertyChangedEventArgs("dataZaladunku");
        public static readonly PropertyChangedEventArgs dataZaladunkuSpecified = new PropertyChangedEventArgs("dataZaladunkuSpecified");
        public static readonly PropertyChangedEventArgs gabaryt = new PropertyChangedEventArgs("gabaryt");
        public static readonly PropertyChangedEventArgs iloscZwracanychPaletEUR = new PropertyChangedEventArgs("iloscZwracanychPaletEUR");
        /// <summary>
        /// This masa object is distinct from PropertyChangedArgs.masa even though both carry the
        /// string masa, while PropertyChangedArgs.Masa carries a different, capitalised name.
        /// </summary>
        public static readonly PropertyChangedEventArgs masa = new PropertyChangedEventArgs("masa");
        public static readonly PropertyChangedEventArgs masaSpecified = new PropertyChangedEventArgs("masaSpecified");
        public static readonly PropertyChangedEventArgs miejsceDoreczenia = new PropertyChangedEventArgs("miejsceDoreczenia");
        public static readonly PropertyChangedEventArgs miejsceOdbioru = new PropertyChangedEventArgs("miejsceOdbioru");
        public static readonly PropertyChangedEventArgs numerNadania = new PropertyChangedEventArgs("numerNadania");
        /// <summary>
        /// numerPrzesylkiKlienta differs from NumerPrzesylkiKlienta in PropertyChangedArgs only by
        /// its first letter, which makes it a separate name.
        /// </summary>
        public static readonly PropertyChangedEventArgs numerPrzesylkiKlienta = new PropertyChangedEventArgs("numerPrzesylkiKlienta");
        public static readonly PropertyChangedEventArgs opakowanie = new PropertyChangedEventArgs("opakowanie");
        public static readonly PropertyChangedEventArgs ostroznie = new PropertyChangedEventArgs("ostroznie");
        public static readonly PropertyChangedEventArgs paleta = new PropertyChangedEventArgs("paleta");
        public static readonly PropertyChangedEventArgs platnik = new PropertyChangedEventArgs("platnik");
        public static readonly PropertyChangedEventArgs pobranie = new PropertyChangedEventArgs("pobranie");
        /// <summary>
        /// Three spellings now exist across these classes, ponadgabaryt, Ponadgabaryt and
        /// PonadGabaryt, and each matches only its own exact form.
        /// </summary>
        public static readonly PropertyChangedEventArgs ponadgabaryt = new PropertyChangedEventArgs("ponadgabaryt");
        public static readonly PropertyChangedEventArgs powiadomienieNadawcy = new PropertyChangedEventArgs("powiadomienieNadawcy");
        public static readonly PropertyChangedEventArgs powiadomienieOdbiorcy = new PropertyChangedEventArgs("powiadomienieOdbiorcy");
        public static readonly PropertyChangedEventArgs subPaleta = new PropertyChangedEventArgs("subPaleta");
        public static readonly PropertyChangedEventArgs ubezpieczenie = new PropertyChangedEventArgs("ubezpieczenie");
        public static readonly PropertyChangedEventArgs wartosc = new PropertyChangedEventArgs("wartosc");
        /// <summary>
        /// zalaczonaFV, zalaczoneInne and zalaczonyWZ differ in the vowel before the suffix, and
        /// the capital letters of each suffix are part of the string as well.
        /// </summary>
        public static readonly PropertyChangedEventArgs zalaczonaFV = new PropertyChangedEventArgs("zalaczonaFV");
        public static readonly PropertyChangedEventArgs zalaczoneInne = new PropertyChangedEventArgs("zalaczoneInne");
        public static readonly PropertyChangedEventArgs zalaczonyWZ = new PropertyChangedEventArgs("zalaczonyWZ");
        public static readonly PropertyChangedEventArgs zawartosc = new PropertyChangedEventArgs("zawartosc");
        public static readonly PropertyChangedEventArgs zwracanaFV = new PropertyChangedEventArgs("zwracanaFV");
        public static readonly PropertyChangedEventArgs zwracaneInne = new PropertyChangedEventArgs("zwracaneInne");
        public static readonly PropertyChangedEventArgs zwracanyWZ = new PropertyChangedEventArgs("zwracanyWZ");
    }
}
