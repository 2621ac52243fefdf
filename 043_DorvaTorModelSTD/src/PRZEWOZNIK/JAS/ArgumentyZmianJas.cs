/*
 * Keeps one ready PropertyChangedEventArgs per JAS property name. All of them are built once,
 * together, before any is first read. Because PropertyName is read-only, a single instance can be
 * handed to every PropertyChanged call for that property instead of allocating new args on each
 * change.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianJas
    {
        /// <summary>
        /// The names are string literals, not nameof, so each one must be kept in step with the
        /// property it reports by hand. A listener compares the name it receives with the property
        /// it watches, and a mismatch means that change is never seen.
        /// </summary>
        public static readonly PropertyChangedEventArgs DataDoreczenia = new PropertyChangedEventArgs("DataDoreczenia");
        public static readonly PropertyChangedEventArgs DataNadania = new PropertyChangedEventArgs("DataNadania");
        public static readonly PropertyChangedEventArgs DeklarowanaWartosc = new PropertyChangedEventArgs("DeklarowanaWartosc");
        public static readonly PropertyChangedEventArgs DokumentyZwrotne = new PropertyChangedEventArgs("DokumentyZwrotne");
        public static readonly PropertyChangedEventArgs FrachtOplaca = new PropertyChangedEventArgs("FrachtOplaca");
        public static readonly PropertyChangedEventArgs GodzinaDoreczenia = new PropertyChangedEventArgs("GodzinaDoreczenia");
        public static readonly PropertyChangedEventArgs GodzinaNadania = new PropertyChangedEventArgs("GodzinaNadania");
        /// <summary>
        /// IdOperatora and Uwagi share their names with properties of KontrahentJas and PaczkaJas.
        /// Those classes' setters build their own args with nameof rather than taking these.
        /// </summary>
        public static readonly PropertyChangedEventArgs IdOperatora = new PropertyChangedEventArgs("IdOperatora");
        public static readonly PropertyChangedEventArgs MiejsceRozladunku = new PropertyChangedEventArgs("MiejsceRozladunku");
        public static readonly PropertyChangedEventArgs MiejsceZaladunku = new PropertyChangedEventArgs("MiejsceZaladunku");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs Paczki = new PropertyChangedEventArgs("Paczki");
        public static readonly PropertyChangedEventArgs Pobranie = new PropertyChangedEventArgs("Pobranie");
        public static readonly PropertyChangedEventArgs RodzajTowarow = new PropertyChangedEventArgs("RodzajTowarow");
        public static readonly PropertyChangedEventArgs Uslugi = new PropertyChangedEventArgs("Uslugi");
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
    }
}
