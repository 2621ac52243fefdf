/*
 * Holds one prebuilt PropertyChangedEventArgs per property name, so code raising PropertyChanged
 * can pass a shared instance instead of allocating a new one on every change. All fields are
 * static readonly and are built by the type initializer before first use. PropertyChangedEventArgs
 * exposes PropertyName as read-only, so one instance can go to every raise and every listener.
 * Only code in this assembly can reach the class.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości (jak ArgumentyZmian w DorvaTor).
    /// </summary>
    internal static class ParametrPropertyChanged
    {
        /// <summary>
        /// Fields are kept in ordinal order of their names, with uppercase before lowercase and
        /// digits before letters, which is why PobranieZPolaWlasnego precedes
        /// PobranieZeSposobuDostawy; adding a name in its sorted place keeps a duplicate easy to
        /// spot.
        /// </summary>
        public static readonly PropertyChangedEventArgs FlTylkoKoncowe = new PropertyChangedEventArgs("FlTylkoKoncowe");
        /// <summary>
        /// Listeners see only the literal string, not the field name, and no nameof ties the
        /// literal to a property. Renaming a property without editing this string still compiles,
        /// but listeners matching by name stop reacting.
        /// </summary>
        public static readonly PropertyChangedEventArgs Mapowania = new PropertyChangedEventArgs("Mapowania");
        public static readonly PropertyChangedEventArgs OgraniczPobieraneDokumenty = new PropertyChangedEventArgs("OgraniczPobieraneDokumenty");
        public static readonly PropertyChangedEventArgs OgraniczPobieraneSposobyDostawy = new PropertyChangedEventArgs("OgraniczPobieraneSposobyDostawy");
        /// <summary>
        /// A name that is a prefix of another is still a separate property. Raising
        /// PobierajTylkoZeStatusami does not announce PobierajTylkoZeStatusamiStatusy, so a change
        /// affecting both needs both raised.
        /// </summary>
        public static readonly PropertyChangedEventArgs PobierajTylkoZeStatusami = new PropertyChangedEventArgs("PobierajTylkoZeStatusami");
        public static readonly PropertyChangedEventArgs PobierajTylkoZeStatusamiStatusy = new PropertyChangedEventArgs("PobierajTylkoZeStatusamiStatusy");
        public static readonly PropertyChangedEventArgs PobieraneDokumenty = new PropertyChangedEventArgs("PobieraneDokumenty");
        public static readonly PropertyChangedEventArgs PobieraneSposobyDostawy = new PropertyChangedEventArgs("PobieraneSposobyDostawy");
        public static readonly PropertyChangedEventArgs PobranieNaPodstawieUwag = new PropertyChangedEventArgs("PobranieNaPodstawieUwag");
        public static readonly PropertyChangedEventArgs PobranieNaPodstawieUwagWartosci = new PropertyChangedEventArgs("PobranieNaPodstawieUwagWartosci");
        public static readonly PropertyChangedEventArgs PobranieZFormyPlatnosci = new PropertyChangedEventArgs("PobranieZFormyPlatnosci");
        /// <summary>
        /// PobranieZPolaWlasnego and PobranieZPolaWlasnegoPola are compared as whole strings, so
        /// each must be raised on its own.
        /// </summary>
        public static readonly PropertyChangedEventArgs PobranieZPolaWlasnego = new PropertyChangedEventArgs("PobranieZPolaWlasnego");
        public static readonly PropertyChangedEventArgs PobranieZPolaWlasnegoPola = new PropertyChangedEventArgs("PobranieZPolaWlasnegoPola");
        public static readonly PropertyChangedEventArgs PobranieZeSposobuDostawy = new PropertyChangedEventArgs("PobranieZeSposobuDostawy");
        public static readonly PropertyChangedEventArgs PobranioweFormyPlatnosci = new PropertyChangedEventArgs("PobranioweFormyPlatnosci");
        public static readonly PropertyChangedEventArgs PobranioweSposobyDostawy = new PropertyChangedEventArgs("PobranioweSposobyDostawy");
        public static readonly PropertyChangedEventArgs PolaWlasneDoWyszukiwaniaAdresuEmail = new PropertyChangedEventArgs("PolaWlasneDoWyszukiwaniaAdresuEmail");
        public static readonly PropertyChangedEventArgs PolaWlasneDoWyszukiwaniaTelefonu = new PropertyChangedEventArgs("PolaWlasneDoWyszukiwaniaTelefonu");
        /// <summary>
        /// Five email names start here: the plain name plus its 2, 2Pola, 2Regex and Regex
        /// variants. Each is its own notification, and ordinal sorting puts the plain name's Regex
        /// variant after the whole 2 group.
        /// </summary>
        public static readonly PropertyChangedEventArgs SzukajAdresuEmailWPoluWlasnym = new PropertyChangedEventArgs("SzukajAdresuEmailWPoluWlasnym");
        public static readonly PropertyChangedEventArgs SzukajAdresuEmailWPoluWlasnym2 = new PropertyChangedEventArgs("SzukajAdresuEmailWPoluWlasnym2");
        public static readonly PropertyChangedEventArgs SzukajAdresuEmailWPoluWlasnym2Pola = new PropertyChangedEventArgs("SzukajAdresuEmailWPoluWlasnym2Pola");
        public static readonly PropertyChangedEventArgs SzukajAdresuEmailWPoluWlasnym2Regex = new PropertyChangedEventArgs("SzukajAdresuEmailWPoluWlasnym2Regex");
        public static readonly PropertyChangedEventArgs SzukajAdresuEmailWPoluWlasnymRegex = new PropertyChangedEventArgs("SzukajAdresuEmailWPoluWlasnymRegex");
        public static readonly PropertyChangedEventArgs SzukajAdresuEmailWUwagach = new PropertyChangedEventArgs("SzukajAdresuEmailWUwagach");
        public static readonly PropertyChangedEventArgs SzukajAdresuEmailWUwagachRegex = new PropertyChangedEventArgs("SzukajAdresuEmailWUwagachRegex");
        /// <summary>
        /// The telephone group repeats the email group's five-name pattern with Telefonu in place
        /// of AdresuEmail. The two groups share no instances, so editing one leaves the other
        /// unchanged.
        /// </summary>
        public static readonly PropertyChangedEventArgs SzukajTelefonuWPoluWlasnym = new PropertyChangedEventArgs("SzukajTelefonuWPoluWlasnym");
        public static readonly PropertyChangedEventArgs SzukajTelefonuWPoluWlasnym2 = new PropertyChangedEventArgs("SzukajTelefonuWPoluWlasnym2");
        public static readonly PropertyChangedEventArgs SzukajTelefonuWPoluWlasnym2Pola = new PropertyChangedEventArgs("SzukajTelefonuWPoluWlasnym2Pola");
        public static readonly PropertyChangedEventArgs SzukajTelefonuWPoluWlasnym2Regex = new PropertyChangedEventArgs("SzukajTelefonuWPoluWlasnym2Regex");
        public static readonly PropertyChangedEventArgs SzukajTelefonuWPoluWlasnymRegex = new PropertyChangedEventArgs("SzukajTelefonuWPoluWlasnymRegex");
        public static readonly PropertyChangedEventArgs WyswietlajPolaWlasne = new PropertyChangedEventArgs("WyswietlajPolaWlasne");
    }
}
