/*
 * Each field is built once, on first use of the class, and passed to PropertyChanged for the
 * property of the same name, so raising a notification creates no new object. The args hold only
 * the name, never the value.
 */
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ObserwatorModeluArgs
    {
        public static readonly PropertyChangedEventArgs AutomatycznaRezerwacja = new PropertyChangedEventArgs("AutomatycznaRezerwacja");
        public static readonly PropertyChangedEventArgs AutoryzacjaWindows = new PropertyChangedEventArgs("AutoryzacjaWindows");
        public static readonly PropertyChangedEventArgs BazaDanych = new PropertyChangedEventArgs("BazaDanych");
        public static readonly PropertyChangedEventArgs CzyAutomatyczneKopiowanie = new PropertyChangedEventArgs("CzyAutomatyczneKopiowanie");
        public static readonly PropertyChangedEventArgs CzyWprowadzoneUstawienia = new PropertyChangedEventArgs("CzyWprowadzoneUstawienia");
        /// <summary>
        /// Carries only the name "Haslo"; whoever listens reads the password text from the sender,
        /// and it is never held here.
        /// </summary>
        public static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        public static readonly PropertyChangedEventArgs InformacjeDoZapisu = new PropertyChangedEventArgs("InformacjeDoZapisu");
        public static readonly PropertyChangedEventArgs Metoda = new PropertyChangedEventArgs("Metoda");
        public static readonly PropertyChangedEventArgs PolaDokumentow = new PropertyChangedEventArgs("PolaDokumentow");
        /// <summary>
        /// Prefix, Sufix, Rodzaj and PolaDokumentow also exist in EventArgsCache. The instances
        /// differ but carry equal names, so listeners see no difference between them.
        /// </summary>
        public static readonly PropertyChangedEventArgs Prefix = new PropertyChangedEventArgs("Prefix");
        public static readonly PropertyChangedEventArgs RekordSlownika = new PropertyChangedEventArgs("RekordSlownika");
        public static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        public static readonly PropertyChangedEventArgs SciezkaKataloguBinariow = new PropertyChangedEventArgs("SciezkaKataloguBinariow");
        public static readonly PropertyChangedEventArgs Serwer = new PropertyChangedEventArgs("Serwer");
        public static readonly PropertyChangedEventArgs Sufix = new PropertyChangedEventArgs("Sufix");
        /// <summary>
        /// The string must match the property's name exactly, letter case included. A listener that
        /// filters by name compares it with PropertyName and otherwise misses the change.
        /// </summary>
        public static readonly PropertyChangedEventArgs Timeout = new PropertyChangedEventArgs("Timeout");
        public static readonly PropertyChangedEventArgs UstawieniaSfery = new PropertyChangedEventArgs("UstawieniaSfery");
        public static readonly PropertyChangedEventArgs Uzytkownik = new PropertyChangedEventArgs("Uzytkownik");
        public static readonly PropertyChangedEventArgs UzytkownikSfery = new PropertyChangedEventArgs("UzytkownikSfery");
        public static readonly PropertyChangedEventArgs Zapisuj = new PropertyChangedEventArgs("Zapisuj");
    }
}
