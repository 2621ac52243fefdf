/*
 * Converts a WF-MAG document into a shipment record for the Patron courier service, combining the
 * document's delivery address, amounts and number with values from the conversion settings and the
 * sender location passed in. Konwertuj fills the record step by step and calls GetOpisZawartosci
 * and GetPaczki for the contents description and the parcel list. Insurance is settled in two
 * stages: first from the settings, then possibly raised after the cash-on-delivery amount is
 * known.
 */
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System.Collections.Generic;

namespace DorvaTor.WFMAG.DO_PATRON
{
    public class WfMagDoPatron
    {
        public static ListPatron Konwertuj(DokumentWfMag dokument, WfMagDoPatronUstawienia ust, LokacjaPatron daneNadawcy)
        {
            var list = new ListPatron();
            list.FormatEtykiety = ust.FormatEtykiety;
            // The document's gross value takes priority over the default amount; if neither flag
            // is set, the insurance amount is left as the new record has it.
            if (ust.UbezpieczenieZWartosci == true)
            {
                list.KwotaUbezpieczenia = dokument.WartoscBrutto;
            }
            else if (ust.DomyslneUbezpieczenie == true)
            {
                list.KwotaUbezpieczenia = ust.DomyslnaKwotaUbezpieczenia;
            }
            list.Mpk = string.Empty;
            list.Nadawca = daneNadawcy;
            list.Odbiorca = new OdbiorcaPatron();
            
            var odbiorca = dokument.MiejsceDostawy;
            // A non-blank company name marks the recipient as a company and becomes the display
            // name; otherwise the recipient's own name is used.
            list.Odbiorca.CzyFirma = string.IsNullOrWhiteSpace(odbiorca.NazwaFirmy) == false;
            list.Odbiorca.Nazwa = !string.IsNullOrWhiteSpace(odbiorca.NazwaFirmy) ? odbiorca.NazwaFirmy : odbiorca.NazwaOdbiorcy;
            list.Odbiorca.Nazwisko = odbiorca.NazwaOdbiorcy;
            // The surname is never left blank: a missing or whitespace name is replaced by ".".
            if (string.IsNullOrWhiteSpace(list.Odbiorca.Nazwisko) == true) list.Odbiorca.Nazwisko = ".";
            list.Odbiorca.Email = odbiorca.Email;
            list.Odbiorca.KodKraju = odbiorca.KodKraju;
            list.Odbiorca.KodPocztowy = odbiorca.KodPocztowy;
            list.Odbiorca.Miasto = odbiorca.Miejscowosc;
            // The combined street and house number text goes whole into the street name, so the
            // separate house and flat numbers are set empty.
            list.Odbiorca.NazwaUlicy = odbiorca.UlicaNrDom;
            list.Odbiorca.NumerDomu = string.Empty;
            list.Odbiorca.NumerLokalu = string.Empty;
            list.Odbiorca.Telefon = odbiorca.Telefon;

            list.NumerListu = string.Empty;
            list.NumerZewnetrzny = ust.DodajNrDokumentuDoNrZewnetrznego ? dokument.Numer : string.Empty;
            list.OpisZawartosci = GetOpisZawartosci(dokument, ust);
            list.Paczki = GetPaczki(dokument, ust);
            list.Pobranie = new PobraniePatron(dokument.KwotaPobrania, DorvaTor.SELLO.KONWERTERY.NumerRachunkuBankowego.JakoLiczba(ust.NumerRachunkuBankowego));
            // Raising happens only after the cash-on-delivery record exists, so insurance 100 with
            // cash on delivery 250 ends at 250, while insurance 300 stays 300.
            if (list.Pobranie != null && list.Pobranie.Kwota > 0)
            {
                if (ust.ZwiekszajUbezpieczenieDoWartosciPobrania)
                {
                    if (list.KwotaUbezpieczenia < list.Pobranie.Kwota)
                    {
                        list.KwotaUbezpieczenia = list.Pobranie.Kwota;
                    }
                }
            }
            list.SerwisKurierski = ust.DomyslnySerwis;
            list.Uslugi = new UslugiDodatkowePatron();
            list.Uslugi.DoreczenieNaSobote = ust.ZaznaczDoreczenieWSobote;
            list.Uslugi.SerwisEmail = ust.ZaznaczSerwisEmail;
            list.Uslugi.SerwisSms = ust.ZaznaczSerwisSMS;
            list.Uslugi.ZwrotDokumentow = ust.ZaznaczZwrotDokumentow;
            // Stores the document's source data and import date on the record, with null as the
            // third value.
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), null);
            return list;
        }

        /// <summary>
        /// Always returns exactly one parcel; only its weight can come from the document, every
        /// other property comes from the settings.
        /// </summary>
        private static List<PodpaczkaPatron> GetPaczki(DokumentWfMag paczka, WfMagDoPatronUstawienia ust)
        {
            var podpaczka = new PodpaczkaPatron();
            if (ust.WagaZPozycjiDokumentu == true)
                podpaczka.Waga = paczka.WagaPozycji;
            else
                podpaczka.Waga = ust.DomyslnaWagaPaczki;
            podpaczka.CzyNiestandardowa = ust.DomyslnyNiestandard;
            podpaczka.Dlugosc = ust.DomyslnaDlugosc;
            podpaczka.Wysokosc = ust.DomyslnaWysokosc;
            podpaczka.Szerokosc = ust.DomyslnaSzerokosc;
            podpaczka.Rodzaj = ust.DomyslnyRodzajPaczki;
            return new List<PodpaczkaPatron> { podpaczka };
        }

        private static string GetOpisZawartosci(DokumentWfMag paczka, WfMagDoPatronUstawienia set)
        {
            // With both options on, the fixed text is added before the document number, and the
            // parts are joined with "; ".
            var list = new List<string>();
            if (string.IsNullOrWhiteSpace(set.StalyOpisZawartosci) == false)
            {
                list.Add(set.StalyOpisZawartosci);
            }
            if (set.DodajNrDokumentuDoOpisu == true)
            {
                list.Add(paczka.Numer);
            }
            return Laczenie.ZlaczStringi(list, "; ");
        }
    }
}
