/*
 * Builds a Delta courier shipment (ListDelta) from a Subiekt GT document, drawing on three inputs:
 * the document, the conversion settings and the Delta account. Konwertuj sets the fixed fields
 * itself. It hands each composite part (MPK, external number, recipient, subpackages, services) to
 * a private helper that reads only the document and the settings. Inside the services, the
 * cash-on-delivery part is built first because its amount can raise the insured value. The helpers
 * that gather several document numbers into one text field join them with "; " through
 * Laczenie.ZlaczStringi.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_DELTAKURIER
{
    /// <summary>
    /// Stateless converter: every member is static and nothing is kept between calls.
    /// </summary>
    internal class SubiektGtDoDelta
    {
        /// <summary>
        /// The sender data, courier number and sender signature come from konto. Payment by
        /// transfer, recipient as payer, domestic shipment type, null Platnik and empty Uwagi are
        /// constants here, and the sending date is the local time at the moment of conversion.
        /// </summary>
        public static ListDelta Konwertuj(DokumentSubiektGT dokument, SubiektGtDoDeltaUstawienia ustawienia, KontoDelta konto)
        {
            var result = new ListDelta();
            var daneZrodla = dokument.GetDaneZrodla();
            result.ZapiszDaneZrodla(daneZrodla, dokument.DataImportu, konto);
            result.MetodaEksportu = MetodaEksportuEnum.DeltaKurier;
            result.DataNadania = DateTime.Now;
            result.FormaPlatnosci = FormaPlatnosciDelta.Przelew;
            result.Mpk = GetMpk(dokument, ustawienia);
            result.Nadawca = konto.DaneNadawcy;
            result.NumerKuriera = konto.NumerKuriera;
            result.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);
            result.Odbiorca = GetOdbiorca(dokument, ustawienia);
            result.Podpaczki = GetPaczki(dokument, ustawienia);
            result.Placi = RodzajPlatnikaDelta.Odbiorca;
            result.PodpisNadawcy = konto.PodpisNadawcy;
            result.Platnik = null;
            result.RodzajPrzesylki = RodzajPrzesylkiDelta.Krajowa;
            result.Uslugi = GetUslugi(dokument, ustawienia);
            result.Uwagi = string.Empty;
            return result;
        }

        private static UslugiDelta GetUslugi(DokumentSubiektGT paczka, SubiektGtDoDeltaUstawienia set)
        {
            var uslugi = new UslugiDelta();
            uslugi.DoreczenieDoSieciHandlowej = set.ZaznaczajDoreczenieDoSieciHandlowych;
            uslugi.DoreczenieNaAdresPrywatny = set.ZaznaczajDoreczenieNaAdresPrywatny;
            uslugi.Pobranie = GetPobranie(paczka, set);
            // The cash-on-delivery amount is passed in so GetUbezpieczenie can raise the insurance
            // to it; 0 is used if Pobranie is null.
            uslugi.KwotaUbezpieczenia = GetUbezpieczenie(paczka, set, uslugi.Pobranie?.Kwota ?? 0);
            uslugi.OpisZawartosci = GetOpisZawartosci(paczka, set);
            uslugi.PotwierdzenieDorNaEmail = set.ZaznaczajPotwierdzenieDorNaEmail;
            uslugi.PotwierdzenieNadaniaEmail = set.ZaznaczajPotwierdzeneiNadNaEmail;
            uslugi.ZwrotDokumentow = set.ZaznaczajZwrotDokumentow;
            uslugi.ZwrotKopiiListu = set.ZaznaczajZwrotKopiiListu;
            return uslugi;
        }

        /// <summary>
        /// The document value takes precedence over the default amount, and with neither flag set
        /// the base is 0. Example: document flag off, default 500, COD 800: with the raise flag on
        /// the result is 800, with it off it is 500.
        /// </summary>
        private static decimal GetUbezpieczenie(DokumentSubiektGT paczka, SubiektGtDoDeltaUstawienia set, decimal kwotaPobrania)
        {
            decimal result = 0;

            if (set.UbezpieczenieZDokumentu)
                result = paczka.Wartosc;
            else if (set.WstawiajUbezpieczenieDomyslne)
                result = set.DomyslnaKwotaUbezpieczenia;


            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && kwotaPobrania > result)
                result = kwotaPobrania;

            return result;
        }

        /// <summary>
        /// A cash-on-delivery object is created on every call, whatever the document amount,
        /// including zero. The amount comes from the document, the bank account from the settings,
        /// and the return method is fixed to Przekaz.
        /// </summary>
        private static PobranieDelta GetPobranie(DokumentSubiektGT paczka, SubiektGtDoDeltaUstawienia set)
        {
            return new PobranieDelta()
            {
                Kwota = paczka.KwotaPobrania,
                NumerKonta = set.NumerRachunkuBankowego,
                FormaZwrotu = FormaZwrotuPobraniaDelta.Przekaz
            };
        }

        /// <summary>
        /// Parts go in a fixed order: the fixed text (only when not blank), then the full, source,
        /// final and original numbers, each only when its flag is set. Example: fixed text "Odzież"
        /// plus the full number "FS 12" gives "Odzież; FS 12".
        /// </summary>
        private static string GetOpisZawartosci(DokumentSubiektGT paczka, SubiektGtDoDeltaUstawienia set)
        {
            var lista = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
                lista.Add(set.StalyOpisZawartosci);

            if (set.DodajNumerDokumentuDoOpisuZawartosci)
                lista.Add(paczka.NumerPelny);

            if (set.DodajNumerZrodlowyDoOpisuZawartosci)
                lista.Add(paczka.NumerZrodlowy);

            if (set.DodajNumerKoncowyDoOpisuZawartosci)
                lista.Add(paczka.NumerKoncowy);

            if (set.DodajNumerOryginaluDoOpisuZawartosci)
                lista.Add(paczka.NumerOryginalu);

            return Laczenie.ZlaczStringi(lista, "; ");
        }

        /// <summary>
        /// Same pattern as the content description, but with the MPK flags and the fixed StaleMpk
        /// text.
        /// </summary>
        private static string GetMpk(DokumentSubiektGT paczka, SubiektGtDoDeltaUstawienia set)
        {
            var lista = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StaleMpk))
                lista.Add(set.StaleMpk);

            if (set.DodajNumerDokumentuDoMpk)
                lista.Add(paczka.NumerPelny);

            if (set.DodajNumerZrodlowyDoMpk)
                lista.Add(paczka.NumerZrodlowy);

            if (set.DodajNumerKoncowyDoMpk)
                lista.Add(paczka.NumerKoncowy);

            if (set.DodajNumerOryginaluDoMpk)
                lista.Add(paczka.NumerOryginalu);

            return Laczenie.ZlaczStringi(lista, "; ");
        }

        /// <summary>
        /// Same pattern as the MPK, but with no fixed text: only document numbers whose flags are
        /// set.
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentSubiektGT paczka, SubiektGtDoDeltaUstawienia set)
        {
            var lista = new List<string>();
            if (set.DodajNumerDokumentuDoNrZewn)
                lista.Add(paczka.NumerPelny);

            if (set.DodajNumerZrodlowyDoNrZewn)
                lista.Add(paczka.NumerZrodlowy);

            if (set.DodajNumerKoncowyDoNrZewn)
                lista.Add(paczka.NumerKoncowy);

            if (set.DodajNumerOryginaluDoNrZewn)
                lista.Add(paczka.NumerOryginalu);

            return Laczenie.ZlaczStringi(lista, "; ");
        }

        /// <summary>
        /// Always returns a list with exactly one subpackage, using the default dimensions, type
        /// and shape flag from the settings. The list id is 0 and the numbers are empty.
        /// </summary>
        private static List<PodpaczkaDelta> GetPaczki(DokumentSubiektGT paczka, SubiektGtDoDeltaUstawienia set)
        {
            var result = new PodpaczkaDelta();
            result.IdListu = 0;
            result.NumerPodpaczki = string.Empty;
            result.NumerZewnetrzny = string.Empty;
            result.CzyKsztalt = set.ZaznaczajKsztalt;
            result.Dlugosc = set.DomyslnaDlugosc;
            result.Szerokosc = set.DomyslnaSzerokosc;
            result.Wysokosc = set.DomyslnaWysokosc;
            result.Rodzaj = set.DomyslnyRodzajPaczki;
            // Document weight wins over the default weight; with neither flag set, Waga keeps
            // whatever value PodpaczkaDelta starts with.
            if (set.WstawiajWageZDeokumentu)
                result.Waga = paczka.WagaPozycji;
            else if (set.WstawiajWageDomyslna)
                result.Waga = set.DomyslnaWaga;

            return new List<PodpaczkaDelta>() { result };
        }

        /// <summary>
        /// The recipient symbol from the document becomes the external number. A company address
        /// puts the name into Nazwa; a private one puts the whole name into Nazwisko with an empty
        /// Imie. The NIP is always empty.
        /// </summary>
        private static OdbiorcaDelta GetOdbiorca(DokumentSubiektGT paczka, SubiektGtDoDeltaUstawienia set)
        {
            var result = new OdbiorcaDelta();
            result.NumerZewnetrzny = paczka.SymbolOdbiorcy;
            result.Numer = string.Empty;
            
            if (paczka.CzyAdresDostawyFirmowy)
            {
                result.Nazwa = paczka.AdresDostawy.Nazwa;
                result.CzyFirma = true;
            }

            if(!paczka.CzyAdresDostawyFirmowy)
            {
                result.CzyFirma = false;
                result.Nazwisko = paczka.AdresDostawy.Nazwa;
                result.Imie = string.Empty;
            }

            result.Nip = string.Empty;
            result.KodKraju = paczka.AdresDostawy.KodKraju;
            // A blank or whitespace-only country code falls back to the default country code from
            // the settings.
            if (string.IsNullOrWhiteSpace(result.KodKraju))
                result.KodKraju = set.DomyslnyKodKraju;

            result.KodPocztowy = paczka.AdresDostawy.KodPocztowy;
            result.Miasto = paczka.AdresDostawy.Miasto;
            result.Ulica = paczka.AdresDostawy.Ulica;
            result.NumerDomu = paczka.AdresDostawy.NumerDomu;
            result.NumerLokalu = paczka.AdresDostawy.NumerLokalu;
            // The house number falls back to the default the same way; the flat number has no
            // fallback.
            if (string.IsNullOrWhiteSpace(result.NumerDomu))
                result.NumerDomu = set.DomyslnyNumerDomu;

            result.Telefon = paczka.AdresDostawy.Telefon;
            result.Email = paczka.AdresDostawy.Email;

            return result;
        }
    }
}
