/*
 * Keeps one shared PropertyChangedEventArgs per property name, so a model raising PropertyChanged
 * can pass a ready instance instead of allocating a new one on every change. Sharing is possible
 * because the argument only carries PropertyName, which cannot be changed after construction. All
 * fields are static readonly and are initialised together, no later than the first read of any of
 * them.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianNadan
    {
        /// <summary>
        /// The string passed to each constructor must match the property's spelling exactly. With a
        /// mismatch, the notification names a property that no listener watches, so views bound to
        /// the real property would not refresh.
        /// </summary>
        public static readonly PropertyChangedEventArgs CenaNetto = new PropertyChangedEventArgs("CenaNetto");
        public static readonly PropertyChangedEventArgs CenaNettoWaluta = new PropertyChangedEventArgs("CenaNettoWaluta");
        public static readonly PropertyChangedEventArgs DataEksportu = new PropertyChangedEventArgs("DataEksportu");
        public static readonly PropertyChangedEventArgs DataImportu = new PropertyChangedEventArgs("DataImportu");
        public static readonly PropertyChangedEventArgs DataZamkniecia = new PropertyChangedEventArgs("DataZamkniecia");
        public static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        public static readonly PropertyChangedEventArgs DodatkowoPowiazaneRekordyZrodla = new PropertyChangedEventArgs("DodatkowoPowiazaneRekordyZrodla");
        public static readonly PropertyChangedEventArgs EmailDoPowiadomien = new PropertyChangedEventArgs("EmailDoPowiadomien");
        public static readonly PropertyChangedEventArgs GuidKonta = new PropertyChangedEventArgs("GuidKonta");
        /// <summary>
        /// ID and Id are two separate instances whose names differ only in case. A class must use
        /// the one spelled like its own property, because a listener that compares names ordinally
        /// treats them as different properties.
        /// </summary>
        public static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdHistorii = new PropertyChangedEventArgs("IdHistorii");
        public static readonly PropertyChangedEventArgs IdListu = new PropertyChangedEventArgs("IdListu");
        public static readonly PropertyChangedEventArgs IdPms = new PropertyChangedEventArgs("IdPms");
        public static readonly PropertyChangedEventArgs IdWartosciSlownika = new PropertyChangedEventArgs("IdWartosciSlownika");
        public static readonly PropertyChangedEventArgs KodJednostkiManipulacyjnej = new PropertyChangedEventArgs("KodJednostkiManipulacyjnej");
        /// <summary>
        /// Fields follow ordinal, case-sensitive order, where capitals sort before lower case. That
        /// is why LP precedes LiczbaSztuk and ID precedes Id. Keeping this order makes a duplicate
        /// name easy to spot.
        /// </summary>
        public static readonly PropertyChangedEventArgs LP = new PropertyChangedEventArgs("LP");
        public static readonly PropertyChangedEventArgs LiczbaSztuk = new PropertyChangedEventArgs("LiczbaSztuk");
        public static readonly PropertyChangedEventArgs MetodaEksportu = new PropertyChangedEventArgs("MetodaEksportu");
        public static readonly PropertyChangedEventArgs NazwaBazy = new PropertyChangedEventArgs("NazwaBazy");
        public static readonly PropertyChangedEventArgs NazwaKonta = new PropertyChangedEventArgs("NazwaKonta");
        public static readonly PropertyChangedEventArgs NumerListu = new PropertyChangedEventArgs("NumerListu");
        public static readonly PropertyChangedEventArgs NumerPms = new PropertyChangedEventArgs("NumerPms");
        public static readonly PropertyChangedEventArgs NumerPodpaczki = new PropertyChangedEventArgs("NumerPodpaczki");
        public static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs("NumerReferencyjny");
        public static readonly PropertyChangedEventArgs NumerZamkniecia = new PropertyChangedEventArgs("NumerZamkniecia");
        public static readonly PropertyChangedEventArgs Objetosc = new PropertyChangedEventArgs("Objetosc");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs Pms = new PropertyChangedEventArgs("Pms");
        public static readonly PropertyChangedEventArgs Status = new PropertyChangedEventArgs("Status");
        public static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        public static readonly PropertyChangedEventArgs UrlTrackingu = new PropertyChangedEventArgs("UrlTrackingu");
        public static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        public static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
        public static readonly PropertyChangedEventArgs Zaznaczony = new PropertyChangedEventArgs("Zaznaczony");
    }
}
