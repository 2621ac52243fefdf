/*
 * Shared PropertyChangedEventArgs instances, created once when the class is first used. A class
 * that raises PropertyChanged can pass one of these readonly fields instead of allocating new
 * arguments for each change.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT
{
    /// <summary>
    /// Ready PropertyChanged arguments, one per property; the field name is the property name (as ArgumentyZmian in
    /// DorvaTor and ArgumentyZmian in DorvaTor.Model.SubiektNexo).
    /// </summary>
    internal static class ParameterName
    {
        /// <summary>
        /// Each string must equal the property's exact name, case included, because listeners match
        /// notifications by name. A single instance such as Id or Nazwa can serve any class that
        /// has a property with that name.
        /// </summary>
        public static readonly PropertyChangedEventArgs Flaga = new PropertyChangedEventArgs("Flaga");
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdGrupy = new PropertyChangedEventArgs("IdGrupy");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs NazwaGrupy = new PropertyChangedEventArgs("NazwaGrupy");
        public static readonly PropertyChangedEventArgs TypDokumentu = new PropertyChangedEventArgs("TypDokumentu");
        public static readonly PropertyChangedEventArgs Wlacz = new PropertyChangedEventArgs("Wlacz");
        public static readonly PropertyChangedEventArgs WyzwalajaceCechyTowaru = new PropertyChangedEventArgs("WyzwalajaceCechyTowaru");
        public static readonly PropertyChangedEventArgs ZapiszWPozycjiDokumentu = new PropertyChangedEventArgs("ZapiszWPozycjiDokumentu");
    }
}
