/*
 * Holds one shared, read-only PropertyChangedEventArgs per notified name, created once at type
 * initialization, so raising a change passes an existing object instead of allocating a new one
 * each time. PropertyChangedEventArgs exposes its name read-only, so one instance can go to every
 * handler. The names are string literals rather than nameof, so renaming a property leaves its
 * text unchanged and listeners stop matching it. Being internal, the set is reachable only inside
 * this assembly.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianWza
    {
        public static readonly PropertyChangedEventArgs Adres = new PropertyChangedEventArgs("Adres");
        public static readonly PropertyChangedEventArgs CzasOczekiwania = new PropertyChangedEventArgs("CzasOczekiwania");
        /// <summary>
        /// The text must match the property name exactly, case included, so the upper-case API
        /// stays as it is.
        /// </summary>
        public static readonly PropertyChangedEventArgs CzyNoweAPI = new PropertyChangedEventArgs("CzyNoweAPI");
        public static readonly PropertyChangedEventArgs CzyOczyszczacNumerTelefonu = new PropertyChangedEventArgs("CzyOczyszczacNumerTelefonu");
        public static readonly PropertyChangedEventArgs DostepneUslugi = new PropertyChangedEventArgs("DostepneUslugi");
        public static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        public static readonly PropertyChangedEventArgs IdKontaAllegro = new PropertyChangedEventArgs("IdKontaAllegro");
        public static readonly PropertyChangedEventArgs IdPunktuOdbioru = new PropertyChangedEventArgs("IdPunktuOdbioru");
        /// <summary>
        /// IloscKont and Konta are separate names; a listener watching one is not told about the
        /// other.
        /// </summary>
        public static readonly PropertyChangedEventArgs IloscKont = new PropertyChangedEventArgs("IloscKont");
        public static readonly PropertyChangedEventArgs Konta = new PropertyChangedEventArgs("Konta");
        public static readonly PropertyChangedEventArgs LiczbaProb = new PropertyChangedEventArgs("LiczbaProb");
        public static readonly PropertyChangedEventArgs MiejscePodjecia = new PropertyChangedEventArgs("MiejscePodjecia");
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs NazwaFirmy = new PropertyChangedEventArgs("NazwaFirmy");
        public static readonly PropertyChangedEventArgs Nazwisko = new PropertyChangedEventArgs("Nazwisko");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        public static readonly PropertyChangedEventArgs Waluta = new PropertyChangedEventArgs("Waluta");
        public static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs("Wartosc");
    }
}
