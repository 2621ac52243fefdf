/*
 * Shared PropertyChangedEventArgs instances that notifying code can raise repeatedly instead of
 * creating new arguments for each change.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    /// <summary>
    /// Gotowe argumenty PropertyChanged dla właściwości pozycji i stanów kompletacji.
    /// </summary>
    public static class KolumnyPropertyChanged
    {
        /// <summary>
        /// Inside this class nameof(Id) names the field itself, so each argument reports the
        /// field's own name, here "Id". A field must therefore carry exactly the name of the
        /// property it announces.
        /// </summary>
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs(nameof(Id));
        public static readonly PropertyChangedEventArgs IloscBrakujaca = new PropertyChangedEventArgs(nameof(IloscBrakujaca));
        public static readonly PropertyChangedEventArgs PrzypisanyOperator = new PropertyChangedEventArgs(nameof(PrzypisanyOperator));
        public static readonly PropertyChangedEventArgs PrzypisanyUzytkownik = new PropertyChangedEventArgs(nameof(PrzypisanyUzytkownik));
        public static readonly PropertyChangedEventArgs Stan = new PropertyChangedEventArgs(nameof(Stan));
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs(nameof(Uwagi));
    }
}
