/*
 * Builds a DHL24 shipment (ListDhl24) from a DokumentWfMag, a DHL24 account and conversion
 * settings. Konwertuj copies source identifiers and account data directly. It hands the recipient,
 * content text, parcel and service flags to private helpers, and each helper reads only the
 * document and the settings. Once the object is built, the insurance amount is adjusted in two
 * ordered steps, so the cash-on-delivery raise sees the value already chosen from the document or
 * the default. The helpers keep no state, so each call is independent of the others.
 */
using DorvaTor.WFMAG.MODEL.ADRESY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;

namespace DorvaTor.WFMAG.DO_DHL
{
    public class WfMagDoDhl
    {
        public static ListDhl24 Konwertuj(DokumentWfMag dokument, WfMagDoDhlUstawienia ustawienia, KontoDhl24 konto)
        {
            // The pickup date is today's local date at the moment of conversion. The pickup window
            // comes from the settings unchanged.
            var list = new ListDhl24
            {
                IdPms = dokument.GetIdPms(),
                NumerPms = dokument.GetNumerPms(),
                MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Dhl24,
                Pms = dokument.GetZrodlo(),
                NazwaBazy = dokument.GetNazwaBazy(),
                GuidKonta = konto.Id,

                NumerPlatnika = konto.NumerKlienta,
                Nadawca = konto.Nadawca.KlonujSerializujac(),
                Odbiorca = GetOdbiorca(dokument, ustawienia.DomyslnyKodKraju),
                DataOdbioru = DateTime.Today,
                PoczatekZakresuOdbioru = ustawienia.PoczatekZakresuOdbioru,
                KoniecZakresuOdbioru = ustawienia.KoniecZakresuOdbioru,
                KwotaPobrania = dokument.KwotaPobrania,
                Zawartosc = GetZawartosc(dokument, ustawienia),
                Podpaczki = GetPodpaczki(dokument, ustawienia),
                Uslugi = GetUslugi(ustawienia),
            };
            // The document's gross value takes precedence over the configured default. When both
            // flags are off, the insurance amount is left as the new ListDhl24 holds it.
            if (ustawienia.UbezpieczenieZWartosci)
            {
                list.KwotaUbezpieczenia = dokument.WartoscBrutto;
            }
            else if (ustawienia.UbezpieczenieDomyslne)
            {
                list.KwotaUbezpieczenia = ustawienia.DomyslnaKwotaUbezpieczenia;
            }

            // This runs after the choice above, so it can raise either source. For example,
            // insurance 100 with cash on delivery 250 becomes 250. If insurance already exceeds
            // the cash-on-delivery amount, it stays as it is.
            if (ustawienia.ZwiekszajUbezpieczenieDoKwotyPobrania)
            {
                if(list.KwotaUbezpieczenia < list.KwotaPobrania)
                {
                    list.KwotaUbezpieczenia = list.KwotaPobrania;
                }
            }

            return list;
        }

        /// <summary>
        /// Every service flag and the transport service type come from the settings; nothing here
        /// depends on the document.
        /// </summary>
        private static UslugiDhl24 GetUslugi(WfMagDoDhlUstawienia ustawienia)
        {
            return new UslugiDhl24
            {
                TypUslugiPrzewozowej = ustawienia.DomyslnyTypUslugi,
                PotwierdzenieDoreczenia = ustawienia.PotwierdzeniePrzyDoreczeniu,
                InformacjaPrzedDoreczeniem = ustawienia.InformacjaPrzedDoreczeniem,
                Preawizacja = ustawienia.Preawizacja
            };
        }

        /// <summary>
        /// Always returns a list holding exactly one parcel entry. The number of packages travels
        /// in Liczba rather than as separate list entries, and the type, dimensions and
        /// non-standard flag always come from the settings.
        /// </summary>
        private static List<PodpaczkaDhl24> GetPodpaczki(DokumentWfMag dokument, WfMagDoDhlUstawienia ustawienia)
        {
            var podpaczka = new PodpaczkaDhl24();
            podpaczka.Typ = ustawienia.DomyslnyTypPaczki;
            // Document weight takes precedence over the default weight. With both options off,
            // Waga is never assigned.
            if (ustawienia.WagaZDokumentu)
            {
                podpaczka.Waga = dokument.WagaPozycji.WGoreDoCalkowitej();
            }
            else if (ustawienia.WstawiajWageDomyslna)
            {
                podpaczka.Waga = ustawienia.DomyslnaWagaPaczki;
            }

            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            podpaczka.CzyNiestandard = ustawienia.DomyslnyNiestandard;
            podpaczka.Liczba = ustawienia.DomyslnaLiczbaOpakowan;

            return new List<PodpaczkaDhl24>
            {
                podpaczka
            };
        }

        /// <summary>
        /// Fixed text comes first and is skipped when blank or whitespace only; the document number
        /// follows if enabled. The pieces go to Laczenie.ZlaczStringi with "; " as the separator,
        /// and the list is empty when neither applies.
        /// </summary>
        private static string GetZawartosc(DokumentWfMag dokument, WfMagDoDhlUstawienia ustawienia)
        {
            var lista = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                lista.Add(ustawienia.StalyOpisZawartosci);
            }

            if (ustawienia.DodajNumerDokumentuDoZawartosci)
            {
                lista.Add(dokument.Numer);
            }

            return Laczenie.ZlaczStringi(lista, "; ");
        }

        /// <summary>
        /// Recipient data is read from dokument.MiejsceDostawy.
        /// </summary>
        private static KontrahentDhl24 GetOdbiorca(DokumentWfMag dokument, string domyslnyKodKraju)
        {
            var odbiorca = new KontrahentDhl24();
            var adres = dokument.MiejsceDostawy;
            odbiorca.Nazwa = adres.NazwaFirmy;
            odbiorca.Nazwisko = adres.NazwaOdbiorcy;
            // A blank or whitespace-only country code falls back to the default passed in from the
            // settings.
            odbiorca.KodKraju = !string.IsNullOrWhiteSpace(adres.KodKraju)
                ? adres.KodKraju
                : domyslnyKodKraju;
            odbiorca.KodPocztowy = adres.KodPocztowy;
            odbiorca.Miasto = adres.Miejscowosc;
            odbiorca.Ulica = adres.UlicaNrDom;
            // The combined street-and-number value already goes into Ulica, so the house and flat
            // numbers are set to empty strings.
            odbiorca.NumerDomu = string.Empty;
            odbiorca.NumerLokalu = string.Empty;

            odbiorca.Email = adres.Email;
            odbiorca.Telefon = adres.Telefon;
            return odbiorca;
        }
    }
}
