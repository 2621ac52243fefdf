/*
 * Each entry is built once, as a static readonly field, when the class is first touched. The same
 * object is then handed to every raise of a PropertyChanged event for that name. Its PropertyName
 * cannot be changed afterwards. Because the class is internal, only code in this assembly can use
 * these instances. Each string must spell the property exactly as declared, case included, because
 * listeners match PropertyName by string. A typo still compiles, but the notification then matches
 * no property.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class EdiProperties
    {
        /// <summary>
        /// The entries are sorted alphabetically by name, from here down to Wysokosc, so a new
        /// entry can be slotted in where it sorts.
        /// </summary>
        public static readonly PropertyChangedEventArgs CzyDrukarkaTermiczna = new PropertyChangedEventArgs("CzyDrukarkaTermiczna");
        public static readonly PropertyChangedEventArgs CzyNiebezpieczna = new PropertyChangedEventArgs("CzyNiebezpieczna");
        public static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        public static readonly PropertyChangedEventArgs FormatEtykiety = new PropertyChangedEventArgs("FormatEtykiety");
        /// <summary>
        /// Id, IdHistorii and IdListu are separate instances. Raising Id says nothing about the
        /// other two, so each changed property needs its own raise.
        /// </summary>
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdHistorii = new PropertyChangedEventArgs("IdHistorii");
        public static readonly PropertyChangedEventArgs IdListu = new PropertyChangedEventArgs("IdListu");
        public static readonly PropertyChangedEventArgs Kod = new PropertyChangedEventArgs("Kod");
        public static readonly PropertyChangedEventArgs Liczba = new PropertyChangedEventArgs("Liczba");
        public static readonly PropertyChangedEventArgs Lokacja = new PropertyChangedEventArgs("Lokacja");
        public static readonly PropertyChangedEventArgs MetryLadowne = new PropertyChangedEventArgs("MetryLadowne");
        public static readonly PropertyChangedEventArgs MiejscPaletowych = new PropertyChangedEventArgs("MiejscPaletowych");
        public static readonly PropertyChangedEventArgs MiejscePaletoweJednostka = new PropertyChangedEventArgs("MiejscePaletoweJednostka");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs("Numer");
        public static readonly PropertyChangedEventArgs NumerKontenera = new PropertyChangedEventArgs("NumerKontenera");
        /// <summary>
        /// Renaming a notified property means changing this string too. Listeners see only the
        /// string passed to the constructor, not the field's name.
        /// </summary>
        public static readonly PropertyChangedEventArgs ObjetoscCalkowita = new PropertyChangedEventArgs("ObjetoscCalkowita");
        public static readonly PropertyChangedEventArgs ObjetoscJednostka = new PropertyChangedEventArgs("ObjetoscJednostka");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs Oznaczenie = new PropertyChangedEventArgs("Oznaczenie");
        public static readonly PropertyChangedEventArgs Pietrowanie = new PropertyChangedEventArgs("Pietrowanie");
        public static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        public static readonly PropertyChangedEventArgs TemperaturaJednostka = new PropertyChangedEventArgs("TemperaturaJednostka");
        public static readonly PropertyChangedEventArgs TemperaturaMax = new PropertyChangedEventArgs("TemperaturaMax");
        public static readonly PropertyChangedEventArgs TemperaturaMin = new PropertyChangedEventArgs("TemperaturaMin");
        public static readonly PropertyChangedEventArgs TowarNiebezpieczny = new PropertyChangedEventArgs("TowarNiebezpieczny");
        public static readonly PropertyChangedEventArgs Typ = new PropertyChangedEventArgs("Typ");
        public static readonly PropertyChangedEventArgs TypPaczki = new PropertyChangedEventArgs("TypPaczki");
        /// <summary>
        /// One instance can be raised by any object that has a property of this name. The args
        /// carry only the name, and the sender goes separately with the event.
        /// </summary>
        public static readonly PropertyChangedEventArgs WagaCalkowita = new PropertyChangedEventArgs("WagaCalkowita");
        public static readonly PropertyChangedEventArgs WagaJednostka = new PropertyChangedEventArgs("WagaJednostka");
        public static readonly PropertyChangedEventArgs WagaNetto = new PropertyChangedEventArgs("WagaNetto");
        public static readonly PropertyChangedEventArgs WymiaryJednostka = new PropertyChangedEventArgs("WymiaryJednostka");
        public static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
    }
}
