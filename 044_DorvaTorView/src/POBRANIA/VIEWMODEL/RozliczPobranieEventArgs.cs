/*
 * Keeps one shared PropertyChangedEventArgs per property in static readonly fields. Each is built
 * when the class is first touched and reused on every notification instead of a new allocation.
 */
using System.ComponentModel;

namespace DorvaTor.View.POBRANIA.VIEWMODEL
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class RozliczPobranieEventArgs
    {
        /// <summary>
        /// Fields are tied to properties only through these strings, so renaming a property means
        /// editing its literal here too. A stale literal still compiles but raises a change that no
        /// binding hears.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DataWplaty = new PropertyChangedEventArgs("DataWplaty");
        internal static readonly PropertyChangedEventArgs IdListu = new PropertyChangedEventArgs("IdListu");
        internal static readonly PropertyChangedEventArgs InfoOLiscie = new PropertyChangedEventArgs("InfoOLiscie");
        internal static readonly PropertyChangedEventArgs KwotaWplaty = new PropertyChangedEventArgs("KwotaWplaty");
        internal static readonly PropertyChangedEventArgs ListDoRozliczenia = new PropertyChangedEventArgs("ListDoRozliczenia");
        internal static readonly PropertyChangedEventArgs NumerListu = new PropertyChangedEventArgs("NumerListu");
        internal static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs("Referencja");
        internal static readonly PropertyChangedEventArgs Rozlicz = new PropertyChangedEventArgs("Rozlicz");
        internal static readonly PropertyChangedEventArgs ShowRozliczButton = new PropertyChangedEventArgs("ShowRozliczButton");
        internal static readonly PropertyChangedEventArgs ShowRozliczComponents = new PropertyChangedEventArgs("ShowRozliczComponents");
        internal static readonly PropertyChangedEventArgs UzupejnikKwoteBrakujacaKwota = new PropertyChangedEventArgs("UzupejnikKwoteBrakujacaKwota");
        internal static readonly PropertyChangedEventArgs UzupelnijKwoteKwotaPobrania = new PropertyChangedEventArgs("UzupelnijKwoteKwotaPobrania");
        internal static readonly PropertyChangedEventArgs WplatyDoListu = new PropertyChangedEventArgs("WplatyDoListu");
        internal static readonly PropertyChangedEventArgs WyszukiwanieDokumentuDoRozliczenia = new PropertyChangedEventArgs("WyszukiwanieDokumentuDoRozliczenia");
    }
}
