/*
 * One shared PropertyChangedEventArgs per property name, built once in the static initializer and
 * reused on every raise instead of a new object each time. The class is internal to this assembly.
 */
using System.ComponentModel;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class ArgumentyZmian
    {
        /// <summary>
        /// Bindings match the string, not the field name, so both must follow any rename of the
        /// property.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyWybraneKonto = new PropertyChangedEventArgs("CzyWybraneKonto");
        internal static readonly PropertyChangedEventArgs DodajNoweKonto = new PropertyChangedEventArgs("DodajNoweKonto");
        internal static readonly PropertyChangedEventArgs Konta = new PropertyChangedEventArgs("Konta");
        internal static readonly PropertyChangedEventArgs NadanieWPaczkomacie = new PropertyChangedEventArgs("NadanieWPaczkomacie");
        internal static readonly PropertyChangedEventArgs UstawDomyslne = new PropertyChangedEventArgs("UstawDomyslne");
        internal static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
        internal static readonly PropertyChangedEventArgs UsunKonto = new PropertyChangedEventArgs("UsunKonto");
        internal static readonly PropertyChangedEventArgs WybraneKonto = new PropertyChangedEventArgs("WybraneKonto");
    }
}
