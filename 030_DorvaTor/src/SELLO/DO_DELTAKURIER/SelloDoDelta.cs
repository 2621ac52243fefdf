/*
 * Converts one Sello package record into a DeltaKurier shipment list, drawing on the record, the
 * export settings and the courier account. Konwertuj is the single public entry point. It sets
 * fixed values: cash payment, sender pays, domestic shipment and the local current time as the
 * posting date. Each composite part comes from a private builder. MPK, external number and content
 * description are built the same way: settings flags pick record fields in a fixed order, and the
 * pieces are joined with "; ".
 */
namespace DorvaTor.SELLO.DO_DELTAKURIER
{
    using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.INTERFEJSY;
    using DorvaTor.ModelSTD.UTILS;
    using DorvaTor.SELLO.MODEL;
    using System;
    using System.Collections.Generic;
    using ENUMS = DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;

    public class SelloDoDelta
    {
        public static ListDelta Konwertuj(RekordPaczkiSello dokument, SelloDoDeltaUstawienia ustawienia, KontoDelta konto)
        {
            var lista = new ListDelta();
            DaneZrodla dz = dokument.GetDaneZrodla();
            lista.ZapiszDaneZrodla(dz, dokument.DataImportu, konto);
            lista.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DeltaKurier;
            // DateTime.Now is local machine time, so the posting date is the moment of conversion,
            // not the import date.
            lista.DataNadania = DateTime.Now;
            lista.FormaPlatnosci = ENUMS.FormaPlatnosciDelta.Gotowka;
            lista.Mpk = GetMpk(dokument, ustawienia);
            lista.Nadawca = konto.DaneNadawcy;
            lista.NumerKuriera = konto.NumerKuriera;
            lista.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);
            lista.Odbiorca = GetOdbiorca(dokument, ustawienia);
            lista.Podpaczki = GetPaczki(dokument, ustawienia);
            lista.Placi = ENUMS.RodzajPlatnikaDelta.Nadawca;
            lista.PodpisNadawcy = konto.PodpisNadawcy;
            lista.Platnik = null;
            lista.RodzajPrzesylki = ENUMS.RodzajPrzesylkiDelta.Krajowa;
            lista.Uslugi = GetUslugi(dokument, ustawienia);
            lista.Uwagi = string.Empty;
            return lista;
        }

        /// <summary>
        /// Pobranie must be filled before the insurance is computed, because GetUbezpieczenie
        /// receives the cash-on-delivery amount from it.
        /// </summary>
        private static UslugiDelta GetUslugi(RekordPaczkiSello paczka, SelloDoDeltaUstawienia set)
        {
            UslugiDelta uslugi = new UslugiDelta();
            uslugi.DoreczenieDoSieciHandlowej = set.ZaznaczajDoreczenieDoSieciHandlowych;
            uslugi.DoreczenieNaAdresPrywatny = set.ZaznaczajDoreczenieNaAdresPrywatny;
            uslugi.Pobranie = GetPobranie(paczka, set);
            uslugi.KwotaUbezpieczenia = GetUbezpieczenie(paczka, set, uslugi.Pobranie?.Kwota ?? decimal.Zero);
            uslugi.OpisZawartosci = GetOpisZawartosci(paczka, set);
            uslugi.PotwierdzenieDorNaEmail = set.ZaznaczajPotwierdzenieDorNaEmail;
            uslugi.PotwierdzenieNadaniaEmail = set.ZaznaczajPotwierdzeneiNadNaEmail;
            uslugi.ZwrotDokumentow = set.ZaznaczajZwrotDokumentow;
            uslugi.ZwrotKopiiListu = set.ZaznaczajZwrotKopiiListu;
            return uslugi;
        }

        /// <summary>
        /// The Sello amount takes priority over the configured default, and with neither flag set
        /// the amount stays 0. Only after that can it be raised to the cash-on-delivery amount.
        /// Example: Sello flag off, default flag on, default 500, cash-on-delivery 800 and the
        /// raise flag on gives 800; with the raise flag off it gives 500.
        /// </summary>
        private static decimal GetUbezpieczenie(RekordPaczkiSello paczka, SelloDoDeltaUstawienia set, decimal kwotaPobrania)
        {
            decimal kwota = 0;
            if (set.UbezpieczenieZSello) kwota = paczka.KwotaUbezpieczenia;
            else if (set.WstawiajUbezpieczenieDomyslne) kwota = set.DomyslnaKwotaUbezpieczenia;
            // The raise only goes up, never down: a cash-on-delivery amount below the chosen
            // insurance leaves the insurance unchanged.
            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && kwotaPobrania > kwota) kwota = kwotaPobrania;
            return kwota;
        }

        /// <summary>
        /// A cash-on-delivery object is created on every call, even when the record's amount is
        /// zero. Refunds are set to bank transfer to the configured account.
        /// </summary>
        private static PobranieDelta GetPobranie(RekordPaczkiSello paczka, SelloDoDeltaUstawienia set)
        {
            return new PobranieDelta() { Kwota = paczka.KwotaPobrania, NumerKonta = set.NumerRachunkuBankowego, FormaZwrotu = ENUMS.FormaZwrotuPobraniaDelta.Przelew };
        }

        /// <summary>
        /// A non-blank fixed text goes first, then the chosen fields in this order: symbol, receipt
        /// number, buyer nick, auction number, auction title. Example: fixed text "Odzież" plus the
        /// symbol and nick flags gives "Odzież; &lt;symbol&gt;; &lt;nick&gt;". Selected fields are
        /// added even when empty, so whether blanks appear depends on ZlaczStringi.
        /// </summary>
        private static string GetOpisZawartosci(RekordPaczkiSello paczka, SelloDoDeltaUstawienia ustawienia)
        {
            List<string> cz = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci)) cz.Add(ustawienia.StalyOpisZawartosci);

            if (ustawienia.DodajSybolPaczkiDoOpisuZawartosci) cz.Add(paczka.SymbolPaczki);
            if (ustawienia.DodajNrParagonuDoOpisuZawartosci) cz.Add(paczka.NumerParagonu);
            if (ustawienia.DodajNickKupujacegoDoOpisuZawartosci) cz.Add(paczka.NickKupujacego);
            if (ustawienia.DodajNumerAukcjiDoOpisuZawartosci) cz.Add(paczka.NumerAukcji);
            if (ustawienia.DodajTytulAukcjiDoOpisuZawartosci) cz.Add(paczka.TytulAukcji);

            return Laczenie.ZlaczStringi(cz, "; ");
        }

        /// <summary>
        /// Same scheme as the content description, but driven by the MPK flags and the fixed MPK
        /// text.
        /// </summary>
        private static string GetMpk(RekordPaczkiSello paczka, SelloDoDeltaUstawienia ustawienia)
        {
            List<string> cz = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StaleMpk)) cz.Add(ustawienia.StaleMpk);

            if (ustawienia.DodajSybolPaczkiDoMpk) cz.Add(paczka.SymbolPaczki);
            if (ustawienia.DodajNrParagonuDoMpk) cz.Add(paczka.NumerParagonu);
            if (ustawienia.DodajNickKupujacegoDoMpk) cz.Add(paczka.NickKupujacego);
            if (ustawienia.DodajNumerAukcjiDoMpk) cz.Add(paczka.NumerAukcji);
            if (ustawienia.DodajTytulAukcjiDoMpk) cz.Add(paczka.TytulAukcji);

            return Laczenie.ZlaczStringi(cz, "; ");
        }

        /// <summary>
        /// There is no fixed prefix here, so with no flags set the joined list is empty.
        /// </summary>
        private static string GetNumerZewnetrzny(RekordPaczkiSello paczka, SelloDoDeltaUstawienia ustawienia)
        {
            List<string> cz = new List<string>();
            if (ustawienia.DodajSybolPaczkiDoNrZewn) cz.Add(paczka.SymbolPaczki);
            if (ustawienia.DodajNrParagonuDoNrZewn) cz.Add(paczka.NumerParagonu);
            if (ustawienia.DodajNickKupujacegoDoNrZewn) cz.Add(paczka.NickKupujacego);
            if (ustawienia.DodajNumerAukcjiDoNrZewn) cz.Add(paczka.NumerAukcji);
            if (ustawienia.DodajTytulAukcjiDoNrZewn) cz.Add(paczka.TytulAukcji);

            return Laczenie.ZlaczStringi(cz, "; ");
        }

        /// <summary>
        /// Builds exactly one sub-package, with dimensions, type and shape flag taken from
        /// settings. Sello weight takes priority over the default weight. With neither weight flag
        /// set, Waga keeps whatever PodpaczkaDelta starts with.
        /// </summary>
        private static List<PodpaczkaDelta> GetPaczki(RekordPaczkiSello paczka, SelloDoDeltaUstawienia set)
        {
            PodpaczkaDelta p = new PodpaczkaDelta();
            p.IdListu = 0;
            p.NumerPodpaczki = string.Empty;
            p.NumerZewnetrzny = string.Empty;
            p.CzyKsztalt = set.ZaznaczajKsztalt;
            p.Dlugosc = set.DomyslnaDlugosc;
            p.Szerokosc = set.DomyslnaSzerokosc;
            p.Wysokosc = set.DomyslnaWysokosc;
            p.Rodzaj = set.DomyslnyRodzajPaczki;
            if (set.WstawiajWageZSello) p.Waga = paczka.WagaTowaru;
            else if (set.WstawiajWageDomyslna) p.Waga = set.DomyslnaWaga;
            return new List<PodpaczkaDelta>() { p };
        }

        private static OdbiorcaDelta GetOdbiorca(RekordPaczkiSello paczka, SelloDoDeltaUstawienia set)
        {
            OdbiorcaDelta odbiorca = new OdbiorcaDelta();
            AdresSello adres = paczka.GetAdresOdbiorcy();
            // The buyer nick doubles as the recipient's external number.
            odbiorca.NumerZewnetrzny = paczka.NickKupujacego;
            odbiorca.Numer = string.Empty;
            odbiorca.Nazwa = adres.Firma;
            odbiorca.Nazwisko = adres.NazwiskoImie;
            // CzyFirma is only ever set to true here, and only when the company name is non-blank.
            // Otherwise it keeps its initial value.
            if (!string.IsNullOrWhiteSpace(adres.Firma)) odbiorca.CzyFirma = true;
            odbiorca.Imie = string.Empty;
            odbiorca.KodKraju = adres.Panstwo;
            // Only the exact text "Polska" is mapped to "PL". Any other country text is passed
            // through unchanged.
            if (odbiorca.KodKraju == "Polska") odbiorca.KodKraju = "PL";
            odbiorca.KodPocztowy = adres.KodPocztowy;
            odbiorca.Miasto = adres.Miasto;
            // All address lines are merged into the street field. The house number comes from
            // settings, not from the address.
            odbiorca.Ulica = adres.GetPolaczoneAdresy();
            odbiorca.NumerDomu = set.DomyslnyNumerDomu;
            odbiorca.NumerLokalu = string.Empty;
            odbiorca.Telefon = adres.Telefon;
            odbiorca.Email = adres.Email;
            return odbiorca;
        }
    }
}
