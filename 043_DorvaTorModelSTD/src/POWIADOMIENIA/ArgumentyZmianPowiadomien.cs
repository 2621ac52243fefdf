/*
 * Caches one PropertyChangedEventArgs per notification property, so setters can pass a shared
 * instance instead of building a new one on each change. Each field is set once from a string
 * literal, and being internal, the class is visible only within its own assembly.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianPowiadomien
    {
        /// <summary>
        /// Names are string literals, not nameof, so renaming a field leaves its text unchanged;
        /// field, literal and property must be kept in step by hand.
        /// </summary>
        public static readonly PropertyChangedEventArgs AkcjaWywolujaca = new PropertyChangedEventArgs("AkcjaWywolujaca");
        public static readonly PropertyChangedEventArgs Audyt = new PropertyChangedEventArgs("Audyt");
        public static readonly PropertyChangedEventArgs Bledy = new PropertyChangedEventArgs("Bledy");
        public static readonly PropertyChangedEventArgs CzyBezSzyfrowania = new PropertyChangedEventArgs("CzyBezSzyfrowania");
        public static readonly PropertyChangedEventArgs CzySSL = new PropertyChangedEventArgs("CzySSL");
        /// <summary>
        /// CzySSL and CzySslBezTls differ in the casing of "Ssl", so the exact spelling of each
        /// literal matters to any listener that compares names.
        /// </summary>
        public static readonly PropertyChangedEventArgs CzySslBezTls = new PropertyChangedEventArgs("CzySslBezTls");
        public static readonly PropertyChangedEventArgs CzyTrescHtml = new PropertyChangedEventArgs("CzyTrescHtml");
        public static readonly PropertyChangedEventArgs CzyUzupelniony = new PropertyChangedEventArgs("CzyUzupelniony");
        public static readonly PropertyChangedEventArgs CzyWiadomoscHtml = new PropertyChangedEventArgs("CzyWiadomoscHtml");
        public static readonly PropertyChangedEventArgs CzyWyslane = new PropertyChangedEventArgs("CzyWyslane");
        public static readonly PropertyChangedEventArgs DanePowiadomienia = new PropertyChangedEventArgs("DanePowiadomienia");
        public static readonly PropertyChangedEventArgs DataOstatniejProby = new PropertyChangedEventArgs("DataOstatniejProby");
        public static readonly PropertyChangedEventArgs DataWyslania = new PropertyChangedEventArgs("DataWyslania");
        public static readonly PropertyChangedEventArgs Do = new PropertyChangedEventArgs("Do");
        public static readonly PropertyChangedEventArgs Dw = new PropertyChangedEventArgs("Dw");
        public static readonly PropertyChangedEventArgs GuidUstawien = new PropertyChangedEventArgs("GuidUstawien");
        /// <summary>
        /// The arguments carry only the property name, never the value, so sharing them exposes
        /// nothing about the password itself.
        /// </summary>
        public static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        /// <summary>
        /// ID and Id carry different strings. A listener that compares names ordinally treats them
        /// as two separate properties, so each must be raised for the property with exactly that
        /// spelling.
        /// </summary>
        public static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdObiektuZrodlowego = new PropertyChangedEventArgs("IdObiektuZrodlowego");
        public static readonly PropertyChangedEventArgs IdPowiadomienia = new PropertyChangedEventArgs("IdPowiadomienia");
        public static readonly PropertyChangedEventArgs NumerObiektuZrodlowego = new PropertyChangedEventArgs("NumerObiektuZrodlowego");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs Port = new PropertyChangedEventArgs("Port");
        public static readonly PropertyChangedEventArgs RodzajObiektuZrodlowego = new PropertyChangedEventArgs("RodzajObiektuZrodlowego");
        public static readonly PropertyChangedEventArgs SerwerSmtp = new PropertyChangedEventArgs("SerwerSmtp");
        public static readonly PropertyChangedEventArgs Temat = new PropertyChangedEventArgs("Temat");
        public static readonly PropertyChangedEventArgs Timeout = new PropertyChangedEventArgs("Timeout");
        public static readonly PropertyChangedEventArgs Tresc = new PropertyChangedEventArgs("Tresc");
        public static readonly PropertyChangedEventArgs Typ = new PropertyChangedEventArgs("Typ");
        public static readonly PropertyChangedEventArgs Udw = new PropertyChangedEventArgs("Udw");
        /// <summary>
        /// PropertyName on these arguments is read-only, so one instance can be shared across every
        /// sender and thread without one raise changing what another listener receives.
        /// </summary>
        public static readonly PropertyChangedEventArgs Uzytkownik = new PropertyChangedEventArgs("Uzytkownik");
    }
}
