/*
 * Builds an InPost courier shipment (ListInPost) from a Subiekt nexo document. It combines the
 * document's data, the sender passed in by the caller and the option flags in
 * SubiektNexoDoInpostKurierUstawienia. Konwertuj fills the shipment and calls the private helpers
 * for the recipient, reference number, contents description and parcel list. The insurance amount
 * is set first and may be raised later, once the cash-on-delivery amount is known. Building the
 * parcel can stop and ask the operator for weight or dimensions, so a call to Konwertuj may open a
 * window.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_NEXO.DO_INPOST
{
    public class SubiektNexoDoInpostKurier
    {
        /// <summary>
        /// The insurance amount comes from the document's gross value after discount, else from the
        /// configured default, else it keeps ListInPost's initial value. The cash-on-delivery step
        /// below may still raise it.
        /// </summary>
        public static ListInPost Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoInpostKurierUstawienia ustawienia, Lokacja daneNadawcy)
        {
            ListInPost listInPost = new ListInPost();
            listInPost.FormatEtykiety = ustawienia.FormatEtykiety;

            if (ustawienia.UbezpieczenieZWartosci)
            {
                listInPost.KwotaUbezpieczenia = dokument.WartoscBruttoPoRabacie;
            }
            else
            {
                {
                    if (ustawienia.UstawiajDomyslneUbezpieczenie)
                    {
                        listInPost.KwotaUbezpieczenia = ustawienia.DomyslneUbezpieczenie;
                    }
                }
            }
            // Mpk and NumerListu always start empty, so a new shipment carries no cost-centre code
            // and no waybill number.
            listInPost.Mpk = string.Empty;
            listInPost.Nadawca = daneNadawcy;
            listInPost.Odbiorca = GetOdbiorca(dokument, ustawienia);
            listInPost.NumerListu = string.Empty;
            listInPost.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);
            listInPost.OpisZawartosci = GetOpisZawartosci(dokument, ustawienia);
            listInPost.Paczki = GetPaczki(dokument, ustawienia);
            listInPost.Pobranie = new PobranieInPost(dokument.KwotaPobrania, ustawienia.NumerRachunkuBankowego);
            // If enabled, insurance is raised to at least the cash-on-delivery amount. For
            // example, insurance 100 and cash on delivery 250 give 250, while insurance 300 stays
            // 300. A cash-on-delivery amount of zero or less never changes it.
            if (listInPost.Pobranie != null && listInPost.Pobranie.Kwota > 0 && ustawienia.ZwiekszajUbezpieczenieDoWartosciPobrania && listInPost.KwotaUbezpieczenia < listInPost.Pobranie.Kwota)
            {
                listInPost.KwotaUbezpieczenia = listInPost.Pobranie.Kwota;
            }
            listInPost.SerwisKurierski = ustawienia.DomyslnySerwis;
            // The additional-service flags are copied one to one from the settings, so the same
            // services apply to every shipment made with these settings.
            listInPost.Uslugi = new UslugiDodatkoweInPost();
            listInPost.Uslugi.DoreczenieNaSobote = ustawienia.ZaznaczDoreczenieWSobote;
            listInPost.Uslugi.SerwisEmail = ustawienia.ZaznaczSerwisEmail;
            listInPost.Uslugi.SerwisSms = ustawienia.ZaznaczSerwisSms;
            listInPost.Uslugi.ZwrotDokumentow = ustawienia.ZaznaczZwrotDokumentow;
            listInPost.DataImportu = dokument.DataImportu;
            // Source metadata (database name, PMS number and id, source) plus the export method
            // tag the shipment as coming from this nexo document through the InPost courier path.
            listInPost.NazwaBazy = dokument.GetNazwaBazy();
            listInPost.NumerPms = dokument.GetNumerPms();
            listInPost.IdPms = dokument.GetIdPms();
            listInPost.Pms = dokument.GetZrodlo();
            listInPost.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostKurier;
            return listInPost;
        }

        /// <summary>
        /// The recipient is always built from the document's shipping address, not its buyer.
        /// Whether it is a company comes only from the settings, and Nazwisko is always set to a
        /// single dot.
        /// </summary>
        private static Lokacja GetOdbiorca(DokumentSubiektNexo dokument, SubiektNexoDoInpostKurierUstawienia ustawienia)
        {
            return new Lokacja()
            {
                CzyFirma = ustawienia.DomyslnieOdbiorcaToFIrma,
                Nazwa = dokument.AdresDoWysylki.Nazwa,
                Nazwisko = ".",
                KodKraju = dokument.AdresDoWysylki.KodKraju,
                KodPocztowy = dokument.AdresDoWysylki.KodPocztowy,
                Miasto = dokument.AdresDoWysylki.Miejscowosc,
                NazwaUlicy = dokument.AdresDoWysylki.Ulica,
                NumerDomu = dokument.AdresDoWysylki.NumerDomu,
                NumerLokalu = dokument.AdresDoWysylki.NumerLokalu,
                Telefon = dokument.AdresDoWysylki.Telefon,
                Email = dokument.AdresDoWysylki.Email
            };
        }

        /// <summary>
        /// Returns a list with exactly one parcel. Weight sources are tried in order: the
        /// document's total mass, then operator entry, then the default weight. For dimensions, the
        /// defaults win over operator entry. If no branch applies, the value stays as the new
        /// PodpaczkaInPost left it.
        /// </summary>
        private static List<PodpaczkaInPost> GetPaczki(DokumentSubiektNexo dokument, SubiektNexoDoInpostKurierUstawienia ust)
        {

            PodpaczkaInPost podpaczka = new PodpaczkaInPost();
            //waga
            if (ust.WagaZPozycjiDokumentu)
            {
                podpaczka.Waga = dokument.MasaCalkowita;
            }
            else if (ust.WagaWpisywanaPrzezOperatora && Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWpisywanieWagiPrzesylkiPrzezOperatora)
            {
                var operatorWagi = View.PRZEWOZNIK.COMON.WpisanieWagiPrzesylkiFactory.Get();
                podpaczka.Waga = operatorWagi.Wpisz();
            }
            else if (ust.WstawiajWageDomyslna)
            {
                podpaczka.Waga = ust.DomyslnaWagaPaczki;
            }
            //niestandard
            podpaczka.CzyNiestandardowa = ust.DomyslnyNiestandard;
            //wymiary
            if (ust.WstawiajDomyslneWymiary)
            {
                podpaczka.Dlugosc = ust.DomyslnaDlugosc;
                podpaczka.Wysokosc = ust.DomyslnaWysokosc;
                podpaczka.Szerokosc = ust.DomyslnaSzerokosc;
            }
            else if (ust.WymiaryWpisywanePrzezOperatora && Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWpisaniewWymiarowPrzezOperatora)
            {
                var operatorWymiarow = View.PRZEWOZNIK.COMON.WpisanieWymiarowPaczkiFactory.Get();
                Model.PRZEWOZNIK.COMMON.WymiaryPaczki wymiary = operatorWymiarow.Wpisz();
                podpaczka.Dlugosc = wymiary.Dlugosc;
                podpaczka.Wysokosc = wymiary.Wysokosc;
                podpaczka.Szerokosc = wymiary.Szerokosc;
            }
            podpaczka.Rodzaj = ust.DomyslnyRodzajPaczki;
            return new List<PodpaczkaInPost>() { podpaczka };
        }

        /// <summary>
        /// Items are added in a fixed order (fixed text, internal document number, original number)
        /// and joined with "; ". For example, "Odzież", "FS 12/A" and "ZK 5" give "Odzież; FS 12/A;
        /// ZK 5". A blank fixed text is skipped, but the document numbers are added whenever their
        /// flags are on.
        /// </summary>
        private static string GetOpisZawartosci(DokumentSubiektNexo dokument, SubiektNexoDoInpostKurierUstawienia set)
        {
            List<string> opis = new List<string>();
            if (!String.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                opis.Add(set.StalyOpisZawartosci);
            }
            if (set.DodajNumerDokumentuDoOpisu)
            {
                opis.Add(dokument.NumerWewnetrznyPelny);
            }
            if (set.DodajNumerOryginaluDoOpisu)
            {
                opis.Add(dokument.NumerZewnetrzny);
            }
            return ModelSTD.UTILS.Laczenie.ZlaczStringi(opis, "; ");
        }

        /// <summary>
        /// The list holds at most one item, the full internal number. The result is therefore that
        /// number or whatever ZlaczStringi returns for an empty list.
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentSubiektNexo dokument, SubiektNexoDoInpostKurierUstawienia set)
        {
            List<string> text = new List<string>();
            if (set.DodajNumerDOkumentuDoNrZew)
            {
                text.Add(dokument.NumerWewnetrznyPelny);
            }
            return ModelSTD.UTILS.Laczenie.ZlaczStringi(text, "; ");
        }
    }
}
