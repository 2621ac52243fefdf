/*
 * Holds one shared PropertyChangedEventArgs per property name, so raising a notification reuses an
 * instance instead of allocating one each time. The names are plain strings, so a renamed property
 * needs its string updated here too, or bindings to it stop refreshing.
 */
using System.ComponentModel;

namespace DorvaTor.View.ZLECENIA
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class BINDABLE
    {
        internal static readonly PropertyChangedEventArgs DostepneSerwisy = new PropertyChangedEventArgs("DostepneSerwisy");
        internal static readonly PropertyChangedEventArgs DostepneTerminy = new PropertyChangedEventArgs("DostepneTerminy");
        internal static readonly PropertyChangedEventArgs Gabaryty = new PropertyChangedEventArgs("Gabaryty");
        internal static readonly PropertyChangedEventArgs RodzajeGabarytow = new PropertyChangedEventArgs("RodzajeGabarytow");
        internal static readonly PropertyChangedEventArgs RodzajeUbezpieczenia = new PropertyChangedEventArgs("RodzajeUbezpieczenia");
        internal static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
        internal static readonly PropertyChangedEventArgs Zapisz = new PropertyChangedEventArgs("Zapisz");
    }
}
