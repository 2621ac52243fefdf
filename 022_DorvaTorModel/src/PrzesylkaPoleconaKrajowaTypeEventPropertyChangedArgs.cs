/*
 * Twelve immutable args instances, each created once during type initialization and then passed to
 * every raise of its property; sharing works because PropertyChangedEventArgs exposes PropertyName
 * as read-only. Listeners such as data bindings match on that string, so it must equal the
 * property name exactly, case included, as with lower-case dlaOciemnialych next to capitalised
 * Format.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs
    {
        /// <summary>
        /// A string that no longer matches a renamed property raises no error; bound views just
        /// stop updating.
        /// </summary>
        public static readonly PropertyChangedEventArgs Format = new PropertyChangedEventArgs("Format");
        public static readonly PropertyChangedEventArgs dlaOciemnialych = new PropertyChangedEventArgs("dlaOciemnialych");
        public static readonly PropertyChangedEventArgs egzemplarzBiblioteczny = new PropertyChangedEventArgs("egzemplarzBiblioteczny");
        public static readonly PropertyChangedEventArgs epo = new PropertyChangedEventArgs("epo");
        public static readonly PropertyChangedEventArgs gabaryt = new PropertyChangedEventArgs("gabaryt");
        public static readonly PropertyChangedEventArgs iloscPotwierdzenOdbioru = new PropertyChangedEventArgs("iloscPotwierdzenOdbioru");
        public static readonly PropertyChangedEventArgs kategoria = new PropertyChangedEventArgs("kategoria");
        public static readonly PropertyChangedEventArgs masa = new PropertyChangedEventArgs("masa");
        /// <summary>
        /// masaSpecified has its own instance apart from masa, so raising one name does not refresh
        /// listeners of the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs masaSpecified = new PropertyChangedEventArgs("masaSpecified");
        public static readonly PropertyChangedEventArgs miejscowa = new PropertyChangedEventArgs("miejscowa");
        public static readonly PropertyChangedEventArgs obszarMiasto = new PropertyChangedEventArgs("obszarMiasto");
        public static readonly PropertyChangedEventArgs posteRestante = new PropertyChangedEventArgs("posteRestante");
    }
}
