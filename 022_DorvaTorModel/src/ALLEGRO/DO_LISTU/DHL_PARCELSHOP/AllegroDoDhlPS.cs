/*
 * Turns one Allegro transaction record into a DHL ParcelShop shipment list. The sender comes from
 * the carrier account, the recipient from the buyer's address, and the remaining fields from the
 * conversion settings. Konwertuj fills the list, handing the recipient to Getodbiorca and the
 * parcel to GetPodpaczki. Each text or amount rule goes to a service object built from its own
 * settings entry and applied to the same record.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.DHL_PARCELSHOP
{
    class AllegroDoDhlPS
    {
        /// <summary>
        /// Expects the record's transaction to carry both a buyer address and a pickup point,
        /// because both are dereferenced without checks.
        /// </summary>
        public static ListDhlParcelShop Konwertuj(RekordTransakcjiAllegroRest dokument,
           AllegroDoDhlPSUstawienia ustawienia, KontoDhlParcelShop konto)
        {
            ListDhlParcelShop lista = new ListDhlParcelShop();
            lista.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), konto);
            lista.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DhlParcelShop;
            lista.Nadawca = konto.Nadawca;
            lista.Odbiorca = Getodbiorca(dokument, ustawienia);
            lista.Podpaczki = GetPodpaczki(dokument, ustawienia);
            // The pickup date is the local date at the moment of conversion, with its time part at
            // midnight.
            lista.DataOdbioru = DateTime.Today;
            lista.PoczatekZakresuOdbioru = ustawienia.PoczatekZakresuOdbioru;
            lista.KoniecZakresuOdbioru = ustawienia.KoniecZakresuOdbioru;
            lista.Komentarz = String.Empty;
            // Content, reference number and MPK each use a separate OpisService built from its own
            // settings entry, and all three read the same record.
            OpisService os = new OpisService(ustawienia.OpisZawartosci);
            lista.Zawartosc = os.Get(dokument);
            OpisService osr = new OpisService(ustawienia.Referencja);
            lista.NumerReferencyjny = osr.Get(dokument);
            OpisService osm = new OpisService(ustawienia.Mpk);
            lista.Mpk = osm.Get(dokument);
            UbezpieczenieService us = new UbezpieczenieService(ustawienia.Ubezpieczenie);
            lista.KwotaUbezpieczenia = us.Get(dokument);
            //nie należy zaokrąglać do liczb całkowitych w górę - bo w niektórych wariantach VAT maleją groszowo wartości 
            lista.KwotaPobrania = dokument.Wyznaczone.KwotaPobrania;
            // The ParcelShop number is the Id of the pickup point chosen in the transaction.
            lista.NumerParcelShop = dokument.Transakcja.PunktOdbioru.Id;
            lista.RodzajUslugi = RodzajUslugiDhlParcelShop.StaleOdbiory;
            // A new services object is created, and only pre-advice is then set from the settings.
            lista.Uslugi = new UslugiDhlParcelShop();
            lista.Uslugi.Preawizacja = ustawienia.ZaznaczPreawizacje;
            return lista;
        }

        /// <summary>
        /// The house number is always "." and the flat number is empty, so the street goes only in
        /// Ulica. The person name is the surname, a space, then the first name, so surname X and
        /// first name Y give "X Y".
        /// </summary>
        private static KontrahentDhl24 Getodbiorca(RekordTransakcjiAllegroRest dokument, AllegroDoDhlPSUstawienia ustawienia)
        {
            return new KontrahentDhl24()
            {
                Nazwa = dokument.Transakcja.AdresKupujacego.NazwaFirmy,
                KodKraju = dokument.Transakcja.AdresKupujacego.KodKraju,
                KodPocztowy = dokument.Transakcja.AdresKupujacego.KodPocztowy,
                Miasto = dokument.Transakcja.AdresKupujacego.Miejscowosc,
                Ulica = dokument.Transakcja.AdresKupujacego.Ulica,
                NumerDomu = ".",
                NumerLokalu = String.Empty,
                Nazwisko = dokument.Transakcja.AdresKupujacego.Nazwisko + " " + dokument.Transakcja.AdresKupujacego.Imie,
                Email = dokument.Transakcja.EmailKupujacego,
                Telefon = dokument.Transakcja.AdresKupujacego.Telefon
            };
        }

        /// <summary>
        /// Returns exactly one parcel with a count of one, not marked non-standard and typed from
        /// DomyslnyTypPaczki. The weight and all three dimensions come from the weight and
        /// dimension services, and each passes through Zaokraglanie.WGoreDoCalkowitej.
        /// </summary>
        private static List<PodpaczkaDhlParcelShop> GetPodpaczki(RekordTransakcjiAllegroRest dokument, AllegroDoDhlPSUstawienia ustawienia)
        {
            List<PodpaczkaDhlParcelShop> podpaczki = new List<PodpaczkaDhlParcelShop>();
            PodpaczkaDhlParcelShop podpaczka = new PodpaczkaDhlParcelShop();
            WagaService ws = new WagaService(ustawienia.Waga);
            podpaczka.Waga = Zaokraglanie.WGoreDoCalkowitej(ws.Get(dokument));
            WymiaryService wm = new WymiaryService(ustawienia.Wymiary);
            var w = wm.Get(dokument);
            podpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(w.Dlugosc);
            podpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(w.Szerokosc);
            podpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(w.Wysokosc);
            podpaczka.Typ = ustawienia.DomyslnyTypPaczki;
            podpaczka.Liczba = 1;
            podpaczka.CzyNiestandard = false;
            podpaczki.Add(podpaczka);
            return podpaczki;
        }
    }
}
