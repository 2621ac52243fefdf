/*
 * Builds a ListGlsCz shipment from one RekordPaczkiSello parcel, the PaczkaDoGlsCzUstawienia
 * settings and the KontoGlsCz account, which supplies the account Guid and the sender. Konwertuj
 * fills the identifiers, builds the recipient inline from the parcel's address and sets the
 * services from the settings. The reference and content text come from two helpers; each joins the
 * parcel fields chosen by the settings with "; ". The helpers share no state.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_GLSCZ
{
    internal class PaczkaDoGlsCz
    {
        public static ListGlsCz Konwertuj(RekordPaczkiSello dokument, PaczkaDoGlsCzUstawienia ustawienia, KontoGlsCz konto)
        {
            var paczka = new ListGlsCz();
            paczka.IdPms = dokument.GetIdPms();
            paczka.NumerPms = dokument.GetNumerPms();
            paczka.MetodaEksportu = MetodaEksportuEnum.GlsCz;
            paczka.Pms = dokument.GetZrodlo();
            paczka.NazwaBazy = dokument.GetNazwaBazy();
            paczka.GuidKonta = konto.Id;
            paczka.NumerListu = string.Empty;
            paczka.NumerReferencyjny = GetReferencja(dokument, ustawienia);
            paczka.KwotaPobrania = dokument.KwotaPobrania;
            paczka.Zawartosc = GetZawartosc(dokument, ustawienia);
            paczka.Nadawca = konto.Nadawca;

            var adres = dokument.GetAdresOdbiorcy();

            paczka.Odbiorca = new KontrahentGlsCz();
            // The company name is preferred for Nazwa, but Kontakt always gets the person's name.
            // The country is copied as given, with no mapping or default.
            paczka.Odbiorca.Nazwa = !string.IsNullOrWhiteSpace(adres.Firma) ? adres.Firma : adres.NazwiskoImie;
            paczka.Odbiorca.Kraj = adres.Panstwo;
            paczka.Odbiorca.KodPocztowy = adres.KodPocztowy;
            paczka.Odbiorca.Miasto = adres.Miasto;
            paczka.Odbiorca.Adres = adres.GetPolaczoneAdresy();
            paczka.Odbiorca.Kontakt = adres.NazwiskoImie;
            paczka.Odbiorca.Email = adres.Email;
            paczka.Odbiorca.Telefon = adres.Telefon;

            // This is the local date at midnight when Konwertuj runs, so the pickup date depends
            // on when conversion happens; each shipment counts as one parcel.
            paczka.DataOdbioru = DateTime.Today;
            paczka.LiczbaPaczek = 1;

            paczka.Uslugi = new UslugiGlsCz();
            // Insurance comes from the parcel when UbezpieczenieZSello is set, else from
            // DomyslneUbezpieczenie. The advice number is read through GetTelefon rather than from
            // the address.
            paczka.Uslugi.KwotaUbezpieczenia = ustawienia.UbezpieczenieZSello ? dokument.KwotaUbezpieczenia : ustawienia.DomyslneUbezpieczenie;
            paczka.Uslugi.PreawizacjaSms = ustawienia.Preawizacja;
            paczka.Uslugi.PreawizacjaNumer = dokument.GetTelefon();
            paczka.Uslugi.ZwrotDokumentow = false;
            paczka.Uslugi.DokumentDoZwrotu = string.Empty;
            paczka.Uslugi.Ekspres = ustawienia.Ekspres;
            paczka.Uslugi.DoreczenieWSobote = ustawienia.DoreczenieWSobote;
            return paczka;
        }


        private static string GetZawartosc(RekordPaczkiSello dokument, PaczkaDoGlsCzUstawienia set)
        {
            // Pieces go in a fixed order: constant description, parcel symbol, receipt number,
            // buyer nick, auction number and auction title. Only the constant is checked for
            // blanks.
            var zawartosc = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                zawartosc.Add(set.StalyOpisZawartosci);
            }
            if (set.DodajNumerPaczkiDoOpisuZawartosci)
            {
                zawartosc.Add(dokument.SymbolPaczki);
            }
            if (set.DodajNumerParagonuDoOpisuZawartosci)
            {
                zawartosc.Add(dokument.NumerParagonu);
            }
            if (set.DodajNickDoOpisuZawartosci)
            {
                zawartosc.Add(dokument.NickKupujacego);
            }
            if (set.DodajNumerAukcjiDoOpisuZawartosci)
            {
                zawartosc.Add(dokument.NumerAukcji);
            }
            if (set.DodajTytulAukcjiDoOpisuZawartosc)
            {
                zawartosc.Add(dokument.TytulAukcji);
            }
            return Laczenie.ZlaczStringi(zawartosc, "; ");
        }


        private static string GetReferencja(RekordPaczkiSello dokument, PaczkaDoGlsCzUstawienia ustawienia)
        {
            // The order here is symbol, auction number, then receipt number, unlike the content
            // text, and there is no constant part; with every flag off, an empty list goes to the
            // join.
            var referencja = new List<String>();
            if (ustawienia.DodajSymbolPaczkiDoRef)
            {
                referencja.Add(dokument.SymbolPaczki);
            }
            if (ustawienia.DodajNumerAukcjiDoRef)
            {
                referencja.Add(dokument.NumerAukcji);
            }
            if (ustawienia.DodajNumerParagonuDoRef)
            {
                referencja.Add(dokument.NumerParagonu);
            }
            return Laczenie.ZlaczStringi(referencja, "; ");
        }
    }
}
