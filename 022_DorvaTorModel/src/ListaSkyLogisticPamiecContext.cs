/*
 * Holds one shared PropertyChangedEventArgs per listed property name, created once at class
 * initialisation and reused on every change notification. A listener matches the args only by
 * PropertyName. A string out of step with its property, after a rename for instance, leaves
 * bindings to that property unrefreshed while the code still compiles.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class ListaSkyLogisticPamiecContext
    {
        /// <summary>
        /// Fields are in alphabetical order, and a new name's field and string must be identical.
        /// </summary>
        public static readonly PropertyChangedEventArgs DeklarowanaWartosc = new PropertyChangedEventArgs("DeklarowanaWartosc");
        public static readonly PropertyChangedEventArgs IdPaczkiOperatora = new PropertyChangedEventArgs("IdPaczkiOperatora");
        public static readonly PropertyChangedEventArgs IdWysylki = new PropertyChangedEventArgs("IdWysylki");
        public static readonly PropertyChangedEventArgs LacznaLiczba = new PropertyChangedEventArgs("LacznaLiczba");
        public static readonly PropertyChangedEventArgs LacznaWaga = new PropertyChangedEventArgs("LacznaWaga");
        public static readonly PropertyChangedEventArgs ListaTowarowa = new PropertyChangedEventArgs("ListaTowarowa");
        public static readonly PropertyChangedEventArgs NumerDokumentu = new PropertyChangedEventArgs("NumerDokumentu");
        public static readonly PropertyChangedEventArgs NumerTrackinguOperatora = new PropertyChangedEventArgs("NumerTrackinguOperatora");
        public static readonly PropertyChangedEventArgs NumerWysylki = new PropertyChangedEventArgs("NumerWysylki");
        public static readonly PropertyChangedEventArgs NumerZamowieniaOperatora = new PropertyChangedEventArgs("NumerZamowieniaOperatora");
        /// <summary>
        /// ListEurohermesProps holds its own Odbiorca args with the same string; since only the
        /// name is compared, either would notify listeners the same way.
        /// </summary>
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs Pobranie = new PropertyChangedEventArgs("Pobranie");
        public static readonly PropertyChangedEventArgs TypDostawy = new PropertyChangedEventArgs("TypDostawy");
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
    }
}
