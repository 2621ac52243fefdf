/*
 * Shared PropertyChangedEventArgs for seven property names, created once by the static initializer
 * and reused on every raise instead of allocating a new object.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości (jak ArgumentyZmian w DorvaTor).
    /// </summary>
    internal static class PropertyChangedEventArgsCache
    {
        public static readonly PropertyChangedEventArgs DostepneFormaty = new PropertyChangedEventArgs("DostepneFormaty");
        public static readonly PropertyChangedEventArgs DostepneFormyPlatnosci = new PropertyChangedEventArgs("DostepneFormyPlatnosci");
        public static readonly PropertyChangedEventArgs DostepneSposobyDostawy = new PropertyChangedEventArgs("DostepneSposobyDostawy");
        public static readonly PropertyChangedEventArgs RodzajeGabarytow = new PropertyChangedEventArgs("RodzajeGabarytow");
        public static readonly PropertyChangedEventArgs RodzajeUbezpieczen = new PropertyChangedEventArgs("RodzajeUbezpieczen");
        public static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
        /// <summary>
        /// Zapisz is a plain name string like the others. The event carries no value, so listeners
        /// read the current value from the sender.
        /// </summary>
        public static readonly PropertyChangedEventArgs Zapisz = new PropertyChangedEventArgs("Zapisz");
    }
}
