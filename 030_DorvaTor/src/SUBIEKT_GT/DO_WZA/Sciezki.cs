/*
 * Holds one PropertyChangedEventArgs per property name. Each is created once in the static
 * initializer and shared by every raise of that notification, so no new argument object is
 * allocated per change. The names are string literals, so nothing checks them against the
 * properties at compile time.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    /// <summary>
    /// Ready PropertyChanged arguments for SubiektGtDoWzaUstawieniaBase, one per property; the field name is the
    /// property name (as ArgumentyZmian in DorvaTor).
    /// </summary>
    internal static class Sciezki
    {
        /// <summary>
        /// Each literal must match its property's name exactly, including case. A listener waiting
        /// for DomyslnaDlugosc ignores an argument whose text differs, so renaming a property means
        /// editing its string here by hand.
        /// </summary>
        public static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        public static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        public static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        public static readonly PropertyChangedEventArgs DomyslnyTypPaczki = new PropertyChangedEventArgs("DomyslnyTypPaczki");
        public static readonly PropertyChangedEventArgs IdPunktuMiejscaPodjecia = new PropertyChangedEventArgs("IdPunktuMiejscaPodjecia");
        public static readonly PropertyChangedEventArgs LiczbaPaczek = new PropertyChangedEventArgs("LiczbaPaczek");
        public static readonly PropertyChangedEventArgs NumerRachunku = new PropertyChangedEventArgs("NumerRachunku");
        public static readonly PropertyChangedEventArgs OpisPaczki = new PropertyChangedEventArgs("OpisPaczki");
        public static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs("Referencja");
        /// <summary>
        /// One instance can be shared across raises because an argument's PropertyName cannot
        /// change after construction.
        /// </summary>
        public static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        public static readonly PropertyChangedEventArgs WalutaWartosciPaczki = new PropertyChangedEventArgs("WalutaWartosciPaczki");
        public static readonly PropertyChangedEventArgs WartoscPaczki = new PropertyChangedEventArgs("WartoscPaczki");
        public static readonly PropertyChangedEventArgs WlascicielKonta = new PropertyChangedEventArgs("WlascicielKonta");
    }
}
