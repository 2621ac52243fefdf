// Stand-in for Subiekt GT's Sfera (COM, Interop.InsERT), a host program that is not present here: only the types and members DorvaTor uses; nothing here talks to a host.
using System;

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
    /// The entry object of the host. The host is not present, so Uruchom always throws.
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
            throw new InvalidOperationException(BrakGospodarza.Komunikat);
        }
    }

    /// <summary>
    /// The host's helper functions; its password encoding is the host's own, so it is not available here.
    /// </summary>
    public class Dodatki
    {
        public string Szyfruj(string tekst)
        {
            throw new InvalidOperationException(BrakGospodarza.Komunikat);
        }
    }

    internal static class BrakGospodarza
    {
        internal const string Komunikat = "Subiekt GT (Sfera) nie jest dostępny: program-gospodarz nie jest zainstalowany.";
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
