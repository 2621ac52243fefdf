/*
 * Shares one PropertyChangedEventArgs per notified name among this namespace's classes, built once
 * at type initialization so change notifications allocate nothing. The texts are literals, so they
 * have to be kept in step with the property names by hand.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.UZYTKOWNICY
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianUzytkownikow
    {
        public static readonly PropertyChangedEventArgs Audyt = new PropertyChangedEventArgs("Audyt");
        public static readonly PropertyChangedEventArgs CzyAdministrator = new PropertyChangedEventArgs("CzyAdministrator");
        public static readonly PropertyChangedEventArgs DaneGrupy = new PropertyChangedEventArgs("DaneGrupy");
        public static readonly PropertyChangedEventArgs DaneUzytkownika = new PropertyChangedEventArgs("DaneUzytkownika");
        public static readonly PropertyChangedEventArgs Funkcje = new PropertyChangedEventArgs("Funkcje");
        public static readonly PropertyChangedEventArgs Grupy = new PropertyChangedEventArgs("Grupy");
        public static readonly PropertyChangedEventArgs GrupyUzytkownika = new PropertyChangedEventArgs("GrupyUzytkownika");
        /// <summary>
        /// Haslo and Pin carry only their names; the args hold no value, so a listener rereads the
        /// property from the sender.
        /// </summary>
        public static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        /// <summary>
        /// This one is upper-case ID, unlike Id in the document set, since each text must equal its
        /// own property's name exactly.
        /// </summary>
        public static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        public static readonly PropertyChangedEventArgs Kod = new PropertyChangedEventArgs("Kod");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs Pin = new PropertyChangedEventArgs("Pin");
    }
}
