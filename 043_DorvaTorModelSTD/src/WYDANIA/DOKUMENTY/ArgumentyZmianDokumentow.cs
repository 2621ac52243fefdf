/*
 * Keeps one read-only PropertyChangedEventArgs per property name used by the document and position
 * data, built once at type initialization so each setter can pass a shared object instead of
 * allocating one. Both the class and its fields are internal, so only this assembly sees them. The
 * fields run in alphabetical order, which makes a missing or doubled name easy to spot. Each text
 * is a literal, not nameof, so renaming a property means changing its entry here by hand.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    /// <summary>
    /// Argumenty PropertyChanged współdzielone przez dane dokumentów i pozycji, tworzone raz.
    /// </summary>
    internal static class ArgumentyZmianDokumentow
    {
        internal static readonly PropertyChangedEventArgs DataRealizacji = new PropertyChangedEventArgs("DataRealizacji");
        internal static readonly PropertyChangedEventArgs DataWystawienia = new PropertyChangedEventArgs("DataWystawienia");
        /// <summary>
        /// Id, IdDokumentu and the names ending in Zrodla are all separate; a listener filtering on
        /// Id is not told when IdDokumentu changes.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs IdDokumentu = new PropertyChangedEventArgs("IdDokumentu");
        internal static readonly PropertyChangedEventArgs IdDokumentuZrodla = new PropertyChangedEventArgs("IdDokumentuZrodla");
        internal static readonly PropertyChangedEventArgs IdPozycjiZrodla = new PropertyChangedEventArgs("IdPozycjiZrodla");
        internal static readonly PropertyChangedEventArgs IdPrzypisanegoOperatora = new PropertyChangedEventArgs("IdPrzypisanegoOperatora");
        internal static readonly PropertyChangedEventArgs IdScenariusza = new PropertyChangedEventArgs("IdScenariusza");
        internal static readonly PropertyChangedEventArgs IdTowaruZrodla = new PropertyChangedEventArgs("IdTowaruZrodla");
        internal static readonly PropertyChangedEventArgs IdZrodla = new PropertyChangedEventArgs("IdZrodla");
        /// <summary>
        /// Ilosc, IloscPodstawowa and IloscTowaru are three distinct names; raising the wrong one
        /// tells listeners that another property changed.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Ilosc = new PropertyChangedEventArgs("Ilosc");
        internal static readonly PropertyChangedEventArgs IloscPodstawowa = new PropertyChangedEventArgs("IloscPodstawowa");
        internal static readonly PropertyChangedEventArgs IloscTowaru = new PropertyChangedEventArgs("IloscTowaru");
        /// <summary>
        /// JednostkaMiaryPodstawowa is a name of its own, not a variant of JednostkaMiary; the same
        /// holds for Waga and WagaJednostkowa.
        /// </summary>
        internal static readonly PropertyChangedEventArgs JednostkaMiary = new PropertyChangedEventArgs("JednostkaMiary");
        internal static readonly PropertyChangedEventArgs JednostkaMiaryPodstawowa = new PropertyChangedEventArgs("JednostkaMiaryPodstawowa");
        internal static readonly PropertyChangedEventArgs Kategoria = new PropertyChangedEventArgs("Kategoria");
        internal static readonly PropertyChangedEventArgs Kontrahent = new PropertyChangedEventArgs("Kontrahent");
        internal static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        /// <summary>
        /// LiczbaPozycji and LiczbaStref pass only the name; the args hold no count, so a listener
        /// reads the new value from the sender.
        /// </summary>
        internal static readonly PropertyChangedEventArgs LiczbaPozycji = new PropertyChangedEventArgs("LiczbaPozycji");
        internal static readonly PropertyChangedEventArgs LiczbaStref = new PropertyChangedEventArgs("LiczbaStref");
        internal static readonly PropertyChangedEventArgs Lokalizacja = new PropertyChangedEventArgs("Lokalizacja");
        internal static readonly PropertyChangedEventArgs Magazyn = new PropertyChangedEventArgs("Magazyn");
        internal static readonly PropertyChangedEventArgs NazwaTowaru = new PropertyChangedEventArgs("NazwaTowaru");
        internal static readonly PropertyChangedEventArgs NumerDokumentuZrodla = new PropertyChangedEventArgs("NumerDokumentuZrodla");
        internal static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        internal static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        internal static readonly PropertyChangedEventArgs PolaDodatkowe = new PropertyChangedEventArgs("PolaDodatkowe");
        internal static readonly PropertyChangedEventArgs Priorytet = new PropertyChangedEventArgs("Priorytet");
        internal static readonly PropertyChangedEventArgs PunktOdbioru = new PropertyChangedEventArgs("PunktOdbioru");
        internal static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs("Referencja");
        internal static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        internal static readonly PropertyChangedEventArgs SposobDostawy = new PropertyChangedEventArgs("SposobDostawy");
        internal static readonly PropertyChangedEventArgs Stan = new PropertyChangedEventArgs("Stan");
        /// <summary>
        /// Strefa and Strefy differ only in the last letter; passing one in place of the other
        /// reports a change to the wrong property.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Strefa = new PropertyChangedEventArgs("Strefa");
        internal static readonly PropertyChangedEventArgs Strefy = new PropertyChangedEventArgs("Strefy");
        internal static readonly PropertyChangedEventArgs SymbolTowaru = new PropertyChangedEventArgs("SymbolTowaru");
        internal static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
        internal static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        internal static readonly PropertyChangedEventArgs WagaJednostkowa = new PropertyChangedEventArgs("WagaJednostkowa");
        /// <summary>
        /// This Waluta and the Waluta in the WZA set are separate objects with the same text, so a
        /// listener that compares PropertyName matches either.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Waluta = new PropertyChangedEventArgs("Waluta");
        internal static readonly PropertyChangedEventArgs WartoscBrutto = new PropertyChangedEventArgs("WartoscBrutto");
    }
}
