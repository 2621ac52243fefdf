// Stand-in for Subiekt GT's Sfera (COM, Interop.InsERT), a host program that is not present here: only the types and members DorvaTor uses, working in memory on what the caller put in; nothing here talks to a host.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace InsERT
{
    /// <summary>
    /// Settings for starting a product of the host, and the start itself.
    /// </summary>
    public interface _GT
    {
        ProduktEnum Produkt { get; set; }
        string Serwer { get; set; }
        AutentykacjaEnum Autentykacja { get; set; }
        string Uzytkownik { get; set; }
        string UzytkownikHaslo { get; set; }
        string Baza { get; set; }
        string Operator { get; set; }
        string OperatorHaslo { get; set; }

        /// <summary>
        /// Starts the product (or attaches to a running one) and returns its Subiekt object.
        /// </summary>
        object Uruchom(int dopasuj, int tryb);
    }

    /// <summary>
    /// The entry object. Uruchom opens a session on the in-memory database named by Serwer and Baza (the same pair
    /// always reaches the same documents and goods); the passwords must be as Dodatki.Szyfruj gives them. Without
    /// an operator it attaches to a session still open on that database.
    /// </summary>
    public class GT : _GT
    {
        public ProduktEnum Produkt { get; set; }
        public string Serwer { get; set; }
        public AutentykacjaEnum Autentykacja { get; set; }
        public string Uzytkownik { get; set; }
        public string UzytkownikHaslo { get; set; }
        public string Baza { get; set; }
        public string Operator { get; set; }
        public string OperatorHaslo { get; set; }

        public object Uruchom(int dopasuj, int tryb)
        {
            if (string.IsNullOrWhiteSpace(Serwer) || string.IsNullOrWhiteSpace(Baza))
                throw Bledy.Blad("Nie podano serwera lub bazy danych podmiotu.");
            if (!Dodatki.CzyZaszyfrowane(UzytkownikHaslo))
                throw Bledy.Blad("Hasło użytkownika serwera nie jest zaszyfrowane (Dodatki.Szyfruj).");

            BazaWPamieci baza = BazaWPamieci.Podaj(Serwer, Baza);
            if (string.IsNullOrWhiteSpace(Operator))
            {
                return baza.OtwartaSesja() ?? throw Bledy.Blad($"Brak uruchomionego Subiekta GT na bazie {Baza}, do którego można się dopasować.");
            }
            if (!Dodatki.CzyZaszyfrowane(OperatorHaslo))
                throw Bledy.Blad("Hasło operatora nie jest zaszyfrowane (Dodatki.Szyfruj).");

            return baza.OtworzSesje(Operator);
        }
    }

    /// <summary>
    /// Helper functions. Szyfruj gives the stand-in's own reversible form of a password (a marker and the text in
    /// Base64), which GT.Uruchom checks; it is not the host's encoding.
    /// </summary>
    public class Dodatki
    {
        const string Znacznik = "gt-haslo:";

        public string Szyfruj(string tekst)
        {
            return Znacznik + Convert.ToBase64String(Encoding.UTF8.GetBytes(tekst ?? string.Empty));
        }

        internal static bool CzyZaszyfrowane(string haslo)
        {
            if (haslo == null || !haslo.StartsWith(Znacznik, StringComparison.Ordinal))
                return false;
            try
            {
                Convert.FromBase64String(haslo.Substring(Znacznik.Length));
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Errors come back as the COM server's do, as COMException (E_FAIL) with the reason.
    /// </summary>
    internal static class Bledy
    {
        internal static COMException Blad(string komunikat)
        {
            return new COMException(komunikat, unchecked((int)0x80004005));
        }
    }

    public enum ProduktEnum
    {
        gtaProduktSubiekt
    }

    public enum AutentykacjaEnum
    {
        gtaAutentykacjaMieszana
    }

    public enum TypPlikuEnum
    {
        gtaTypPlikuPDF
    }

    public enum DokFinTypEnum
    {
        gtaDokFinTypBP
    }

    public enum SubiektDokumentStatusEnum
    {
        gtaSubiektDokumentStatusOdlozony
    }
}
