/*
 * Holds shared PropertyChangedEventArgs instances for the property names used in this assembly, so
 * notifications can reuse one object instead of creating a new one on each change.
 * PropertyChangedEventArgs carries only a read-only name, so sharing an instance across objects
 * and threads changes nothing a listener sees.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT
{
    /// <summary>
    /// Ready PropertyChanged arguments, one per property; the field name is the property name (as ArgumentyZmian in
    /// DorvaTor and ArgumentyZmian in DorvaTor.Model.SubiektNexo).
    /// </summary>
    internal static class propChange
    {
        /// <summary>
        /// Fields are kept in alphabetical order. The string must match the property's name
        /// exactly, or bindings listening for that property miss the change; a new field should
        /// follow the same pattern.
        /// </summary>
        public static readonly PropertyChangedEventArgs Flaga = new PropertyChangedEventArgs("Flaga");
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdDokumentow = new PropertyChangedEventArgs("IdDokumentow");
        public static readonly PropertyChangedEventArgs IdFlagi = new PropertyChangedEventArgs("IdFlagi");
        public static readonly PropertyChangedEventArgs IdKategorii = new PropertyChangedEventArgs("IdKategorii");
        public static readonly PropertyChangedEventArgs IdMagazynu = new PropertyChangedEventArgs("IdMagazynu");
        public static readonly PropertyChangedEventArgs IdTowaru = new PropertyChangedEventArgs("IdTowaru");
        public static readonly PropertyChangedEventArgs NumerKolejnyDokumentu = new PropertyChangedEventArgs("NumerKolejnyDokumentu");
        public static readonly PropertyChangedEventArgs NumerOryginalu = new PropertyChangedEventArgs("NumerOryginalu");
        public static readonly PropertyChangedEventArgs NumerPelnyDokumentu = new PropertyChangedEventArgs("NumerPelnyDokumentu");
        public static readonly PropertyChangedEventArgs OgraniczWynikiDo = new PropertyChangedEventArgs("OgraniczWynikiDo");
        public static readonly PropertyChangedEventArgs Podtytul = new PropertyChangedEventArgs("Podtytul");
        public static readonly PropertyChangedEventArgs SortowanieAsc = new PropertyChangedEventArgs("SortowanieAsc");
        public static readonly PropertyChangedEventArgs SymbolMagazynu = new PropertyChangedEventArgs("SymbolMagazynu");
        public static readonly PropertyChangedEventArgs Tekst = new PropertyChangedEventArgs("Tekst");
        public static readonly PropertyChangedEventArgs TypDokumentu = new PropertyChangedEventArgs("TypDokumentu");
        /// <summary>
        /// Internal, so only code within this assembly can use these instances.
        /// </summary>
        public static readonly PropertyChangedEventArgs TypReguly = new PropertyChangedEventArgs("TypReguly");
    }
}
