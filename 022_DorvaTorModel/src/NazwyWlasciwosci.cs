/*
 * Keeps one PropertyChangedEventArgs per property name below, created once when the class is first
 * touched and passed to PropertyChanged instead of a new object on every change. The fields are
 * readonly and each carries only its name, so the same instance can announce that property for any
 * object raising it.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class NazwyWlasciwosci
    {
        /// <summary>
        /// Each string must be the exact name of the property it announces, since bindings compare
        /// PropertyName; a literal is not updated by a rename, so the compiler will not catch a
        /// mismatch.
        /// </summary>
        public static readonly PropertyChangedEventArgs CzyDrobnica = new PropertyChangedEventArgs("CzyDrobnica");
        public static readonly PropertyChangedEventArgs CzyGrupowac = new PropertyChangedEventArgs("CzyGrupowac");
        public static readonly PropertyChangedEventArgs CzySkompletowana = new PropertyChangedEventArgs("CzySkompletowana");
        public static readonly PropertyChangedEventArgs CzyWymaganyDodatkowySkan = new PropertyChangedEventArgs("CzyWymaganyDodatkowySkan");
        public static readonly PropertyChangedEventArgs DataKompletacji = new PropertyChangedEventArgs("DataKompletacji");
        public static readonly PropertyChangedEventArgs DodatkoweKody = new PropertyChangedEventArgs("DodatkoweKody");
        public static readonly PropertyChangedEventArgs Grupowalna = new PropertyChangedEventArgs("Grupowalna");
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdAsortymentu = new PropertyChangedEventArgs("IdAsortymentu");
        public static readonly PropertyChangedEventArgs IdPozycji = new PropertyChangedEventArgs("IdPozycji");
        /// <summary>
        /// These quantity names are announced separately: raising one tells listeners nothing about
        /// the others, so when a change alters several of them, each needs its own notification.
        /// </summary>
        public static readonly PropertyChangedEventArgs Ilosc = new PropertyChangedEventArgs("Ilosc");
        public static readonly PropertyChangedEventArgs IloscPozostalaTowarow = new PropertyChangedEventArgs("IloscPozostalaTowarow");
        public static readonly PropertyChangedEventArgs IloscSkompletowanychTowarow = new PropertyChangedEventArgs("IloscSkompletowanychTowarow");
        public static readonly PropertyChangedEventArgs IloscTowarowDoKompletacji = new PropertyChangedEventArgs("IloscTowarowDoKompletacji");
        public static readonly PropertyChangedEventArgs JednostkaMiary = new PropertyChangedEventArgs("JednostkaMiary");
        public static readonly PropertyChangedEventArgs Kod = new PropertyChangedEventArgs("Kod");
        public static readonly PropertyChangedEventArgs Kolor = new PropertyChangedEventArgs("Kolor");
        public static readonly PropertyChangedEventArgs Lokalizacja = new PropertyChangedEventArgs("Lokalizacja");
        public static readonly PropertyChangedEventArgs Miniatura = new PropertyChangedEventArgs("Miniatura");
        /// <summary>
        /// OdbiorcaSkyLogisticPamiecContext has a Nazwa args with the same string; only the name
        /// matters to listeners, so the two instances notify alike.
        /// </summary>
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs Nick = new PropertyChangedEventArgs("Nick");
        public static readonly PropertyChangedEventArgs OpisPozycji = new PropertyChangedEventArgs("OpisPozycji");
        public static readonly PropertyChangedEventArgs OpisTowaru = new PropertyChangedEventArgs("OpisTowaru");
        public static readonly PropertyChangedEventArgs Stan = new PropertyChangedEventArgs("Stan");
        public static readonly PropertyChangedEventArgs Symbol = new PropertyChangedEventArgs("Symbol");
    }
}
