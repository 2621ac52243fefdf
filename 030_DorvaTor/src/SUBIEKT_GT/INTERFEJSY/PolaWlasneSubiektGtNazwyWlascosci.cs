/*
 * Keeps fifty ready change-notification arguments as internal static fields: ten each for Kwota,
 * Liczba and Tekst, and twenty for Slownik, which has a plain and a Wartosc entry per number. They
 * are built once, when the class is first used, and shared afterwards.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Change notification arguments for the properties of PolaWlasneSubiektGt, one per custom field.
    /// </summary>
    internal static class PolaWlasneSubiektGtNazwyWlascosci
    {
        /// <summary>
        /// Each name comes from nameof on PolaWlasneSubiektGt. Renaming a property there changes
        /// the text here, and removing the property stops compilation instead of leaving a stale
        /// name.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Kwota01 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Kwota01));
        internal static readonly PropertyChangedEventArgs Kwota02 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Kwota02));
        /// <summary>
        /// Every field must name its own property. Had Kwota03 been copied with
        /// nameof(PolaWlasneSubiektGt.Kwota02), it would still compile but announce Kwota02
        /// whenever Kwota03 is raised.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Kwota03 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Kwota03));
        internal static readonly PropertyChangedEventArgs Kwota04 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Kwota04));
        internal static readonly PropertyChangedEventArgs Kwota05 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Kwota05));
        internal static readonly PropertyChangedEventArgs Kwota06 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Kwota06));
        internal static readonly PropertyChangedEventArgs Kwota07 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Kwota07));
        internal static readonly PropertyChangedEventArgs Kwota08 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Kwota08));
        internal static readonly PropertyChangedEventArgs Kwota09 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Kwota09));
        /// <summary>
        /// Suffixes run from 01 to 10, two digits and zero-padded, matching the property names; an
        /// eleventh field needs both a property and an entry written here.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Kwota10 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Kwota10));
        /// <summary>
        /// The Liczba group follows the same pattern as Kwota: one argument per numbered property,
        /// reused for every raise of that property's change.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Liczba01 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Liczba01));
        internal static readonly PropertyChangedEventArgs Liczba02 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Liczba02));
        internal static readonly PropertyChangedEventArgs Liczba03 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Liczba03));
        internal static readonly PropertyChangedEventArgs Liczba04 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Liczba04));
        internal static readonly PropertyChangedEventArgs Liczba05 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Liczba05));
        internal static readonly PropertyChangedEventArgs Liczba06 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Liczba06));
        internal static readonly PropertyChangedEventArgs Liczba07 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Liczba07));
        internal static readonly PropertyChangedEventArgs Liczba08 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Liczba08));
        internal static readonly PropertyChangedEventArgs Liczba09 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Liczba09));
        /// <summary>
        /// Sharing one instance across raises works because PropertyChangedEventArgs exposes
        /// PropertyName only for reading.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Liczba10 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Liczba10));
        /// <summary>
        /// From here each number has two entries, SlownikNN and SlownikNNWartosc. They are separate
        /// arguments, so raising one tells listeners nothing about the other.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Slownik01 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik01));
        /// <summary>
        /// A listener bound to Slownik01Wartosc refreshes only when this argument is raised, not
        /// when Slownik01 is.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Slownik01Wartosc = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik01Wartosc));
        internal static readonly PropertyChangedEventArgs Slownik02 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik02));
        internal static readonly PropertyChangedEventArgs Slownik02Wartosc = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik02Wartosc));
        internal static readonly PropertyChangedEventArgs Slownik03 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik03));
        internal static readonly PropertyChangedEventArgs Slownik03Wartosc = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik03Wartosc));
        internal static readonly PropertyChangedEventArgs Slownik04 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik04));
        internal static readonly PropertyChangedEventArgs Slownik04Wartosc = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik04Wartosc));
        internal static readonly PropertyChangedEventArgs Slownik05 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik05));
        internal static readonly PropertyChangedEventArgs Slownik05Wartosc = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik05Wartosc));
        /// <summary>
        /// Slownik06 and Slownik06Wartosc keep the pairing: the plain name first, the Wartosc name
        /// right after it.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Slownik06 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik06));
        internal static readonly PropertyChangedEventArgs Slownik06Wartosc = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik06Wartosc));
        internal static readonly PropertyChangedEventArgs Slownik07 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik07));
        internal static readonly PropertyChangedEventArgs Slownik07Wartosc = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik07Wartosc));
        internal static readonly PropertyChangedEventArgs Slownik08 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik08));
        internal static readonly PropertyChangedEventArgs Slownik08Wartosc = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik08Wartosc));
        internal static readonly PropertyChangedEventArgs Slownik09 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik09));
        internal static readonly PropertyChangedEventArgs Slownik09Wartosc = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik09Wartosc));
        internal static readonly PropertyChangedEventArgs Slownik10 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik10));
        /// <summary>
        /// Slownik10Wartosc closes the Slownik group of twenty entries for ten numbers.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Slownik10Wartosc = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Slownik10Wartosc));
        /// <summary>
        /// The Tekst group returns to one entry per number, Tekst01 to Tekst10.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Tekst01 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Tekst01));
        internal static readonly PropertyChangedEventArgs Tekst02 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Tekst02));
        internal static readonly PropertyChangedEventArgs Tekst03 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Tekst03));
        internal static readonly PropertyChangedEventArgs Tekst04 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Tekst04));
        /// <summary>
        /// Because the fields are internal, only code in the same assembly can use these arguments.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Tekst05 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Tekst05));
        internal static readonly PropertyChangedEventArgs Tekst06 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Tekst06));
        internal static readonly PropertyChangedEventArgs Tekst07 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Tekst07));
        internal static readonly PropertyChangedEventArgs Tekst08 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Tekst08));
        internal static readonly PropertyChangedEventArgs Tekst09 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Tekst09));
        /// <summary>
        /// Tekst10 is the last of the fifty. A property added to PolaWlasneSubiektGt gets no
        /// argument here until one is written by hand.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Tekst10 = new PropertyChangedEventArgs(nameof(PolaWlasneSubiektGt.Tekst10));
    }
}
