using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DeltaEnums = DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;

namespace DorvaTor.WFMAG.DO_DELTAKURIER
{
    /// <summary>
    /// Converts a WF-Mag document into a Delta Kurier shipment, built the same way as the Sello and
    /// Subiekt GT ones: sender, courier number and signature from the account, the recipient from
    /// the delivery place, one parcel with default dimensions and kind, cash on delivery by
    /// transfer to the configured account, insurance from the document or the default (raised to
    /// the cash on delivery when set), and the services the settings switch on; the sender pays.
    /// </summary>
    public class WfMagDoDelta
    {
        public static ListDelta Konwertuj(DokumentWfMag dokument, WfMagDoDeltaUstawienia ustawienia, KontoDelta konto)
        {
            var lista = new ListDelta();
            lista.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            lista.MetodaEksportu = MetodaEksportuEnum.DeltaKurier;
            lista.DataNadania = DateTime.Now;
            lista.FormaPlatnosci = DeltaEnums.FormaPlatnosciDelta.Przelew;
            lista.Mpk = GetMpk(dokument, ustawienia);
            lista.Nadawca = konto.DaneNadawcy;
            lista.NumerKuriera = konto.NumerKuriera;
            lista.NumerZewnetrzny = ustawienia.DodajNumerDokumentuDoNrZewn ? dokument.Numer : string.Empty;
            lista.Odbiorca = GetOdbiorca(dokument, ustawienia);
            lista.Podpaczki = GetPaczki(dokument, ustawienia);
            lista.Placi = DeltaEnums.RodzajPlatnikaDelta.Nadawca;
            lista.PodpisNadawcy = konto.PodpisNadawcy;
            lista.Platnik = null;
            lista.RodzajPrzesylki = DeltaEnums.RodzajPrzesylkiDelta.Krajowa;
            lista.Uslugi = GetUslugi(dokument, ustawienia);
            lista.Uwagi = string.Empty;
            return lista;
        }

        private static UslugiDelta GetUslugi(DokumentWfMag dokument, WfMagDoDeltaUstawienia set)
        {
            var uslugi = new UslugiDelta();
            uslugi.DoreczenieDoSieciHandlowej = set.ZaznaczajDoreczenieDoSieciHandlowych;
            uslugi.DoreczenieNaAdresPrywatny = set.ZaznaczajDoreczenieNaAdresPrywatny;
            uslugi.Pobranie = new PobranieDelta
            {
                Kwota = dokument.KwotaPobrania,
                NumerKonta = set.NumerRachunkuBankowego,
                FormaZwrotu = DeltaEnums.FormaZwrotuPobraniaDelta.Przelew
            };
            uslugi.KwotaUbezpieczenia = GetUbezpieczenie(dokument, set, uslugi.Pobranie.Kwota);
            uslugi.OpisZawartosci = GetOpisZawartosci(dokument, set);
            uslugi.PotwierdzenieDorNaEmail = set.ZaznaczajPotwierdzenieDorNaEmail;
            uslugi.PotwierdzenieNadaniaEmail = set.ZaznaczajPotwierdzeneiNadNaEmail;
            uslugi.ZwrotDokumentow = set.ZaznaczajZwrotDokumentow;
            uslugi.ZwrotKopiiListu = set.ZaznaczajZwrotKopiiListu;
            return uslugi;
        }

        /// <summary>
        /// The document's gross value or the default amount (0 with neither), raised to the cash on
        /// delivery when that option is on and the cash on delivery is higher.
        /// </summary>
        private static decimal GetUbezpieczenie(DokumentWfMag dokument, WfMagDoDeltaUstawienia set, decimal kwotaPobrania)
        {
            decimal wynik = 0;
            if (set.UbezpieczenieZWartosciDokumentu)
                wynik = dokument.WartoscBrutto;
            else if (set.WstawiajUbezpieczenieDomyslne)
                wynik = set.DomyslnaKwotaUbezpieczenia;
            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && kwotaPobrania > wynik)
                wynik = kwotaPobrania;
            return wynik;
        }

        private static string GetOpisZawartosci(DokumentWfMag dokument, WfMagDoDeltaUstawienia set)
        {
            var czesci = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci)) czesci.Add(set.StalyOpisZawartosci);
            if (set.DodajNumerDokumentuDoOpisuZawartosci) czesci.Add(dokument.Numer);
            return Laczenie.ZlaczStringi(czesci, "; ");
        }

        private static string GetMpk(DokumentWfMag dokument, WfMagDoDeltaUstawienia set)
        {
            var czesci = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StaleMpk)) czesci.Add(set.StaleMpk);
            if (set.DodajNumerDokumentuDoMpk) czesci.Add(dokument.Numer);
            return Laczenie.ZlaczStringi(czesci, "; ");
        }

        /// <summary>One parcel: default dimensions, shape and kind; the document's or the default weight.</summary>
        private static List<PodpaczkaDelta> GetPaczki(DokumentWfMag dokument, WfMagDoDeltaUstawienia set)
        {
            var podpaczka = new PodpaczkaDelta();
            podpaczka.IdListu = 0;
            podpaczka.NumerPodpaczki = string.Empty;
            podpaczka.NumerZewnetrzny = string.Empty;
            podpaczka.CzyKsztalt = set.ZaznaczajKsztalt;
            podpaczka.Dlugosc = set.DomyslnaDlugosc;
            podpaczka.Szerokosc = set.DomyslnaSzerokosc;
            podpaczka.Wysokosc = set.DomyslnaWysokosc;
            podpaczka.Rodzaj = set.DomyslnyRodzajPaczki;
            if (set.WstawiajWageZDokumentu)
                podpaczka.Waga = dokument.WagaPozycji;
            else if (set.WstawiajWageDomyslna)
                podpaczka.Waga = set.DomyslnaWaga;
            return new List<PodpaczkaDelta> { podpaczka };
        }

        /// <summary>
        /// A company when the delivery place has a company name, otherwise a person whose whole
        /// name is the surname. Street and number come as one line; the house number is the
        /// default one from the settings (Delta requires it).
        /// </summary>
        private static OdbiorcaDelta GetOdbiorca(DokumentWfMag dokument, WfMagDoDeltaUstawienia set)
        {
            var adres = dokument.MiejsceDostawy;
            var odbiorca = new OdbiorcaDelta();
            odbiorca.NumerZewnetrzny = dokument.IdKontrahenta > 0 ? dokument.IdKontrahenta.ToString() : string.Empty;
            odbiorca.Numer = string.Empty;
            odbiorca.CzyFirma = !string.IsNullOrWhiteSpace(adres.NazwaFirmy);
            if (odbiorca.CzyFirma)
            {
                odbiorca.Nazwa = adres.NazwaFirmy;
                odbiorca.Nazwisko = adres.NazwaOdbiorcy;
                odbiorca.Nip = dokument.Kontrahent?.NIP ?? string.Empty;
            }
            else
            {
                odbiorca.Nazwisko = adres.NazwaOdbiorcy;
                odbiorca.Nip = string.Empty;
            }
            odbiorca.Imie = string.Empty;
            odbiorca.KodKraju = string.IsNullOrWhiteSpace(adres.KodKraju) ? "PL" : adres.KodKraju;
            odbiorca.KodPocztowy = adres.KodPocztowy;
            odbiorca.Miasto = adres.Miejscowosc;
            odbiorca.Ulica = adres.UlicaNrDom;
            odbiorca.NumerDomu = set.DomyslnyNumerDomu;
            odbiorca.NumerLokalu = string.Empty;
            odbiorca.Telefon = !string.IsNullOrWhiteSpace(adres.Telefon) ? adres.Telefon : dokument.Kontrahent?.Telefon;
            odbiorca.Email = adres.Email;
            return odbiorca;
        }
    }
}
