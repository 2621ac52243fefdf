/*
 * Shared PropertyChanged arguments for the address properties, one per name, so address setters
 * raise changes without a new allocation each time. Renaming an address property needs the
 * matching string here changed too, as these literals are not compiler-checked.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianAdresu
    {
        public static readonly PropertyChangedEventArgs KodKraju = new PropertyChangedEventArgs("KodKraju");
        public static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        public static readonly PropertyChangedEventArgs Miasto = new PropertyChangedEventArgs("Miasto");
        public static readonly PropertyChangedEventArgs NumerUlicy = new PropertyChangedEventArgs("NumerUlicy");
        public static readonly PropertyChangedEventArgs Stan = new PropertyChangedEventArgs("Stan");
        public static readonly PropertyChangedEventArgs Ulica = new PropertyChangedEventArgs("Ulica");
    }
}
