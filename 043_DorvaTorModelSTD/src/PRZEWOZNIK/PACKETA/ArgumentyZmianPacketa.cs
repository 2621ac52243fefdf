/*
 * Keeps one shared PropertyChangedEventArgs per notifying property name, so a setter can raise
 * PropertyChanged with a cached instance instead of allocating new arguments on every change. The
 * arguments carry only a read-only PropertyName and no sender, so one instance can serve every
 * object at once.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianPacketa
    {
        /// <summary>
        /// Each of the 21 literals is its field name character for character, and listeners match
        /// on that string. Nothing ties the literal to a property at compile time, so renaming a
        /// property needs the literal changed here by hand.
        /// </summary>
        public static readonly PropertyChangedEventArgs AtrybutKoszDostawyEUR = new PropertyChangedEventArgs("AtrybutKoszDostawyEUR");
        public static readonly PropertyChangedEventArgs AtrybutKosztDostawy = new PropertyChangedEventArgs("AtrybutKosztDostawy");
        public static readonly PropertyChangedEventArgs CzyDlaDoroslych = new PropertyChangedEventArgs("CzyDlaDoroslych");
        public static readonly PropertyChangedEventArgs CzyPlanowaneDoreczenie = new PropertyChangedEventArgs("CzyPlanowaneDoreczenie");
        public static readonly PropertyChangedEventArgs IdPaczki = new PropertyChangedEventArgs("IdPaczki");
        public static readonly PropertyChangedEventArgs IdZewnetrznegoKuriera = new PropertyChangedEventArgs("IdZewnetrznegoKuriera");
        public static readonly PropertyChangedEventArgs KodKreskowyKlienta = new PropertyChangedEventArgs("KodKreskowyKlienta");
        public static readonly PropertyChangedEventArgs KodPunktuOdbioru = new PropertyChangedEventArgs("KodPunktuOdbioru");
        public static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        public static readonly PropertyChangedEventArgs NazwaSklepu = new PropertyChangedEventArgs("NazwaSklepu");
        public static readonly PropertyChangedEventArgs NumerTrackingu = new PropertyChangedEventArgs("NumerTrackingu");
        public static readonly PropertyChangedEventArgs NumerZamowienia = new PropertyChangedEventArgs("NumerZamowienia");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs PlanowaneDoreczenie = new PropertyChangedEventArgs("PlanowaneDoreczenie");
        public static readonly PropertyChangedEventArgs Towary = new PropertyChangedEventArgs("Towary");
        public static readonly PropertyChangedEventArgs UslugiDodatkowe = new PropertyChangedEventArgs("UslugiDodatkowe");
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
        public static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        /// <summary>
        /// The entries are kept in name order. A second field with the same name would not compile,
        /// but a second field with the same string would, so check the strings when adding an
        /// entry.
        /// </summary>
        public static readonly PropertyChangedEventArgs Waluta = new PropertyChangedEventArgs("Waluta");
        public static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs("Wartosc");
        public static readonly PropertyChangedEventArgs Wymiary = new PropertyChangedEventArgs("Wymiary");
    }
}
