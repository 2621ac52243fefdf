/*
 * Thirteen args instances, created once when the class _ is first used and reached as _.Odbiorca
 * and the like. PropertyName is read-only, so the same instance can go to every raise and every
 * listener.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class _
    {
        /// <summary>
        /// The string must match the notified property's name exactly; a mismatch raises no error,
        /// and bound views simply keep the old value.
        /// </summary>
        public static readonly PropertyChangedEventArgs DataOdbioru = new PropertyChangedEventArgs("DataOdbioru");
        public static readonly PropertyChangedEventArgs Guid = new PropertyChangedEventArgs("Guid");
        public static readonly PropertyChangedEventArgs InnyAdresNadawcy = new PropertyChangedEventArgs("InnyAdresNadawcy");
        public static readonly PropertyChangedEventArgs KanalDystrybucji = new PropertyChangedEventArgs("KanalDystrybucji");
        public static readonly PropertyChangedEventArgs KontaktOdbiorcy = new PropertyChangedEventArgs("KontaktOdbiorcy");
        /// <summary>
        /// Nadawca and Odbiorca are distinct names, so a raise of one does not refresh listeners of
        /// the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        public static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs("NumerReferencyjny");
        public static readonly PropertyChangedEventArgs NumerZewnetrzny = new PropertyChangedEventArgs("NumerZewnetrzny");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs Podpaczki = new PropertyChangedEventArgs("Podpaczki");
        public static readonly PropertyChangedEventArgs Uslugi = new PropertyChangedEventArgs("Uslugi");
        /// <summary>
        /// The two UwagiDla entries differ only in their last word; raising the wrong one refreshes
        /// the other remark's binding instead.
        /// </summary>
        public static readonly PropertyChangedEventArgs UwagiDlaKierowcy = new PropertyChangedEventArgs("UwagiDlaKierowcy");
        public static readonly PropertyChangedEventArgs UwagiDlaOdbiorcy = new PropertyChangedEventArgs("UwagiDlaOdbiorcy");
    }
}
