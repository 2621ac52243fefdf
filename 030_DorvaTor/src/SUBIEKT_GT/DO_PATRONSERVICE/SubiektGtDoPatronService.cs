/*
 * Builds one Patron Service shipment record from a Subiekt GT document, the user's Patron settings
 * and a given sender location. Konwertuj fills the record step by step and hands the recipient,
 * the package list, the content description and the external number to private helpers, each
 * reading the same document and settings. Insurance is chosen first and may then be raised to the
 * cash-on-delivery amount, so the COD step must stay after the insurance step. The record finally
 * gets its source document stored and is marked for export through Patron Service.
 */
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_PATRONSERVICE
{
    /// <summary>
    /// DO tej klasy nie powinny trafiać żadne Dane z SubiektaGt
    /// Konwertuje dane z subiekta na dane do patron
    /// </summary>
    public class SubiektGtDoPatronService
    {
        public static ListPatron Konwertuj(
            DokumentSubiektGT dokument,
            SubiektGtDoPatronServiceUstawienia ustawienia,
            LokacjaPatron daneNadawcy)
        {
            var rekord = new ListPatron();
            rekord.FormatEtykiety = ustawienia.FormatEtykiety;

            // The document value wins over the default amount when both flags are on; with neither
            // flag set, KwotaUbezpieczenia keeps whatever value a new ListPatron starts with.
            if (ustawienia.UbezpieczenieZWartosci)
            {
                rekord.KwotaUbezpieczenia = dokument.Wartosc;
            }
            else if (ustawienia.DomyslneUbezpieczenie)
            {
                rekord.KwotaUbezpieczenia = ustawienia.DomyslnaKwotaUbezpieczenia;
            }

            // Mpk and NumerListu are set to empty strings instead of being left unset.
            rekord.Mpk = string.Empty;
            rekord.Nadawca = daneNadawcy;
            rekord.Odbiorca = new LokacjaPatron();
            rekord.Odbiorca = GetOdbiorca(dokument);
            rekord.NumerListu = string.Empty;

            rekord.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);

            rekord.OpisZawartosci = GetOpisZawartosci(dokument, ustawienia);
            rekord.Paczki = GetPaczki(dokument, ustawienia);
            // The bank account text is turned into its numeric form by JakoLiczba before going
            // into the COD record, and a COD record is built even when the document's COD amount
            // is zero.
            rekord.Pobranie = new PobraniePatron(dokument.KwotaPobrania, DorvaTor.SELLO.KONWERTERY.NumerRachunkuBankowego.JakoLiczba(ustawienia.NumerRachunkuBankowego));

            // Insurance is raised only for a positive COD with the setting on, e.g. insurance 200
            // with COD 350 becomes 350, while insurance 500 with COD 350 stays 500.
            if (rekord.Pobranie != null)
                if (rekord.Pobranie.Kwota > 0)
                    if (ustawienia.ZwiekszajUbezpieczenieDoWartosciPobrania)
                        if (rekord.KwotaUbezpieczenia < rekord.Pobranie.Kwota)
                            rekord.KwotaUbezpieczenia = rekord.Pobranie.Kwota;

            rekord.SerwisKurierski = ustawienia.DomyslnySerwis;

            // Extra services come only from the settings' flags, not from the document.
            rekord.Uslugi = new UslugiDodatkowePatron();
            rekord.Uslugi.DoreczenieNaSobote = ustawienia.ZaznaczDoreczenieWSobote;
            rekord.Uslugi.SerwisEmail = ustawienia.ZaznaczSerwisEmail;
            rekord.Uslugi.SerwisSms = ustawienia.ZaznaczSerwisSms;
            rekord.Uslugi.ZwrotDokumentow = ustawienia.ZaznaczZwrotDokumentow;

            rekord.ZapiszDaneZrodla2(dokument);
            rekord.MetodaEksportu = MetodaEksportuEnum.PatronService;

            return rekord;
        }

        //osoba prawna znajduje sie zawsze w firma, nazwisko uzupelniam kropka
        //jako osoby fizyczne pozwalam dodac imie i nazwisko
        //przy sposobie dostawy do punktu odbioru subiekt zwraca fizyczny adres nie kontrahenta a punktu odbioru
        private static LokacjaPatron GetOdbiorca(DokumentSubiektGT dokument)
        {
            var rekord = new LokacjaPatron();
            // Only the contractor's own (main) address carries a recipient surname and the
            // address email; for any other address type the surname is a dot and the email comes
            // from the document itself.
            if (dokument.AdresDostawy.Typ == TypAdresuSubiektGT.Glowny)
            {
                //osoba prawna znajduje sie zawsze w firma, nazwisko uzupelniam kropka
                //jako osoby fizyczne pozwalam dodac imie i nazwisko
                //rzecz wymagana przez serviv patron

                rekord.CzyFirma = !dokument.CzyOsobaFizyczna;
                rekord.Nazwa = dokument.AdresDostawy.Nazwa;
                // A null, empty or whitespace-only surname becomes "." so the field is never
                // blank.
                rekord.Nazwisko = !string.IsNullOrWhiteSpace(dokument.NazwiskoOdbiorcy) ? dokument.NazwiskoOdbiorcy : ".";
                rekord.KodKraju = dokument.AdresDostawy.KodKraju;
                rekord.KodPocztowy = dokument.AdresDostawy.KodPocztowy;
                rekord.Miasto = dokument.AdresDostawy.Miasto;
                rekord.NazwaUlicy = dokument.AdresDostawy.Ulica;
                rekord.NumerDomu = dokument.AdresDostawy.NumerDomu;
                rekord.NumerLokalu = dokument.AdresDostawy.NumerLokalu;
                rekord.Telefon = dokument.AdresDostawy.Telefon;
                rekord.Email = dokument.AdresDostawy.Email;

            }
            else
            {
                // Apart from surname and email this branch copies the same fields as the
                // main-address branch, so a new address field must be added to both.
                rekord.CzyFirma = !dokument.CzyOsobaFizyczna;
                rekord.Nazwa = dokument.AdresDostawy.Nazwa;
                rekord.Nazwisko = ".";
                rekord.KodKraju = dokument.AdresDostawy.KodKraju;
                rekord.KodPocztowy = dokument.AdresDostawy.KodPocztowy;
                rekord.Miasto = dokument.AdresDostawy.Miasto;
                rekord.NazwaUlicy = dokument.AdresDostawy.Ulica;
                rekord.NumerDomu = dokument.AdresDostawy.NumerDomu;
                rekord.NumerLokalu = dokument.AdresDostawy.NumerLokalu;
                rekord.Telefon = dokument.AdresDostawy.Telefon;
                rekord.Email = dokument.EmailOdbiorcy;
            }

            return rekord;
        }

        /// <summary>
        /// Returns a list of exactly one package; only its weight can come from the document, while
        /// dimensions, type and the non-standard flag always come from the settings.
        /// </summary>
        private static List<PodpaczkaPatron> GetPaczki(DokumentSubiektGT dokument,
            SubiektGtDoPatronServiceUstawienia ust)
        {
            var podpaczka = new PodpaczkaPatron();

            if (ust.WagaZPozycjiDokumentu)
                podpaczka.Waga = dokument.WagaPozycji;
            else
                podpaczka.Waga = ust.DomyslnaWagaPaczki;

            podpaczka.CzyNiestandardowa = ust.DomyslnyNiestandard;
            podpaczka.Dlugosc = ust.DomyslnaDlugosc;
            podpaczka.Wysokosc = ust.DomyslnaWysokosc;
            podpaczka.Szerokosc = ust.DomyslnaSzerokosc;
            podpaczka.Rodzaj = ust.DomyslnyRodzajPaczki;

            return new List<PodpaczkaPatron>() {podpaczka};
        }

        /// <summary>
        /// Joins the fixed text and each selected document number with "; " in this fixed order,
        /// e.g. fixed text "Towar" plus the full number "FS 12" gives "Towar; FS 12". Only the
        /// fixed text is checked for blanks; the numbers are added as they are.
        /// </summary>
        private static string GetOpisZawartosci(DokumentSubiektGT dokument,
            SubiektGtDoPatronServiceUstawienia set)
        {
            var lista = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci)) lista.Add(set.StalyOpisZawartosci);
            if (set.DodajNumerDOkumentuDoOpisu) lista.Add(dokument.NumerPelny);
            if (set.DodajNumerZrodlowyDoOpisu) lista.Add(dokument.NumerZrodlowy);
            if (set.DodajNumerKoncowyDoOpisu) lista.Add(dokument.NumerKoncowy);
            if (set.DodajNumerOryginaluDoOpisu) lista.Add(dokument.NumerOryginalu);
            return Laczenie.ZlaczStringi(lista, "; ");
        }

        /// <summary>
        /// Uses the same number order as the description but with no fixed text; with every flag
        /// off the list is empty and the result is what ZlaczStringi returns for an empty list.
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentSubiektGT dokument,
            SubiektGtDoPatronServiceUstawienia set)
        {
            var lista = new List<string>();
            if (set.DodajNumerDOkumentuDoNrZew) lista.Add(dokument.NumerPelny);
            if (set.DodajNumerZrodlowyDoNrZew) lista.Add(dokument.NumerZrodlowy);
            if (set.DodajNumerKoncowyDoNrZew) lista.Add(dokument.NumerKoncowy);
            if (set.DodajNumerOryginaluDoNrZew) lista.Add(dokument.NumerOryginalu);
            return Laczenie.ZlaczStringi(lista, "; ");
        }
    }
}
