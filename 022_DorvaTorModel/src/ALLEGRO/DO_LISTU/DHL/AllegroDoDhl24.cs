/*
 * Converts one Allegro transaction record into a DHL24 waybill (ListDhl24) using three inputs. The
 * record supplies the recipient, the cash-on-delivery amount and the data that the helper services
 * read. The account supplies the sender, and the settings decide pickup hours, parcel defaults and
 * services. Konwertuj is the entry point and calls GetOdbiorca and GetPodpaczki, and each text
 * field such as content, comment, reference and MPK comes from its own OpisService built from a
 * separate settings entry. The class keeps no state, so calls do not affect each other.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.DHL
{
    //przetwarzanie na standardowy list przewozowy
    class AllegroDoDhl24
    {
        /// <summary>
        /// Fills the waybill in a fixed order, and the recipient must be set before the service
        /// section because the service type is chosen from the recipient's country code.
        /// </summary>
        public static ListDhl24 Konwertuj(RekordTransakcjiAllegroRest dokument, AllegroDoDhl24Ustawienia ustawienia,
            KontoDhl24 konto)
        {
            var list = new ListDhl24();
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), konto); 

            //nadawca
            list.Nadawca = konto.Nadawca;

            //odbiorca
            list.Odbiorca = GetOdbiorca(dokument, ustawienia.DomyslnyKodKraju);

            //odbior
            list.DataOdbioru = DateTime.Today; 
            // The pickup window strings are copied unchanged from settings, while the pickup date
            // above is the local date of the call at midnight.
            list.PoczatekZakresuOdbioru = ustawienia.PoczatekZakresuOdbioru;
            list.KoniecZakresuOdbioru = ustawienia.KoniecZakresuOdbioru;
            
            list.KwotaPobrania = dokument.Wyznaczone.KwotaPobrania;

            //ubezpieczenie
            var ubezpieczenieService = new UbezpieczenieService(ustawienia.Ubezpieczenie);
            // The insured amount is computed from the record by a service configured with the
            // insurance settings, rather than read from the record directly.
            list.KwotaUbezpieczenia = ubezpieczenieService.Get(dokument);

            //zawartosc
            var zawartoscService = new OpisService(ustawienia.Opis);
            list.Zawartosc = zawartoscService.Get(dokument);

            //komentarz
            var komentaService = new OpisService(ustawienia.Komentarz);
            list.Komentarz = komentaService.Get(dokument);

            //referencja
            var referencjaService = new OpisService(ustawienia.Referencja);
            list.NumerReferencyjny = referencjaService.Get(dokument);

            //MPK
            var mpkService = new OpisService(ustawienia.Mpk);
            list.Mpk = mpkService.Get(dokument);

            //podpaczki
            list.Podpaczki = GetPodpaczki(dokument, ustawienia);


            //uslugi
            list.Uslugi = new UslugiDhl24();
            // These flags are copied before the country check on purpose, because the foreign
            // branch below may switch InformacjaPrzedDoreczeniem off, and copying them afterwards
            // would undo that.
            list.Uslugi.PotwierdzenieDoreczenia = ustawienia.PotwierdzeniePrzyDoreczeniu;
            list.Uslugi.InformacjaPrzedDoreczeniem = ustawienia.InformacjaPrzedDoreczeniem;
            list.Uslugi.Preawizacja = ustawienia.Preawizacja;

            // This can only be empty when both the buyer's country code and the settings default
            // are blank, since GetOdbiorca falls back to the default, and the case is treated as
            // domestic.
            if (string.IsNullOrEmpty(list.Odbiorca.KodKraju))
            {
                list.Uslugi.TypUslugiPrzewozowej = ustawienia.DomyslnyTypUslugi; 
            }
            else if ( list.Odbiorca.KodKraju.ToUpper() != "PL")
            {
                
                // The comparison ignores case through ToUpper, so "pl" and "PL" go to the domestic
                // branch, while "de" or "DE" lands here and gets the foreign service type.
                list.Uslugi.TypUslugiPrzewozowej = ustawienia.DomyslnyTypUslugiZagranicznej;

                // With this option on, foreign shipments lose the pre-delivery information service
                // even when the settings enabled it.
                if (ustawienia.InformacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej)
                {
                   list.Uslugi.InformacjaPrzedDoreczeniem = false;
                }

               

            }else
            {
                list.Uslugi.TypUslugiPrzewozowej = ustawienia.DomyslnyTypUslugi; 
            }

            return list; 
        }

        private static List<PodpaczkaDhl24> GetPodpaczki(RekordTransakcjiAllegroRest dokument, AllegroDoDhl24Ustawienia ustawienia)
        {
            // The list always holds exactly one parcel entry, and its package count comes from
            // DomyslnaLiczbaOpakowan rather than from the order.
            var podpaczka = new PodpaczkaDhl24();
            podpaczka.Typ = ustawienia.DomyslnyTypPaczki; 
            var wagaService = new WagaService(ustawienia.Waga);
            // The weight and, below, each dimension pass through Zaokraglanie.WGoreDoCalkowitej
            // before being stored.
            podpaczka.Waga = Zaokraglanie.WGoreDoCalkowitej(wagaService.Get(dokument));

            var wymiaryService = new WymiaryService(ustawienia.Wymiary);
            var wymiaryPod = wymiaryService.Get(dokument);
            podpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wymiaryPod.Dlugosc);
            podpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wymiaryPod.Szerokosc);
            podpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wymiaryPod.Wysokosc);

            podpaczka.CzyNiestandard = ustawienia.CzyDomyslnyNiestandard;
            podpaczka.Liczba = ustawienia.DomyslnaLiczbaOpakowan;

            return new List<PodpaczkaDhl24>() { podpaczka };
        }

        private static KontrahentDhl24 GetOdbiorca(RekordTransakcjiAllegroRest dokument, string domyslnyKodKraju)
        {
            var odbiorca = new KontrahentDhl24();
            
            // The company name is used when it has any non-whitespace text; otherwise the name is
            // built surname first, for example Nazwisko "Nowak" and Imie "Jan" give "Nowak Jan".
            if(! string.IsNullOrWhiteSpace(dokument.Transakcja.AdresKupujacego.NazwaFirmy))
            {
                odbiorca.Nazwa = dokument.Transakcja.AdresKupujacego.NazwaFirmy; 
            } else
            {
                odbiorca.Nazwa = dokument.Transakcja.AdresKupujacego.Nazwisko + " " + dokument.Transakcja.AdresKupujacego.Imie; 
            }

            // A blank or whitespace buyer country code is replaced by the default passed in from
            // settings.
            odbiorca.KodKraju = !string.IsNullOrWhiteSpace(dokument.Transakcja.AdresKupujacego.KodKraju) ? dokument.Transakcja.AdresKupujacego.KodKraju : domyslnyKodKraju;
            odbiorca.KodPocztowy = dokument.Transakcja.AdresKupujacego.KodPocztowy;
            odbiorca.Miasto = dokument.Transakcja.AdresKupujacego.Miejscowosc;
            odbiorca.Ulica = dokument.Transakcja.AdresKupujacego.Ulica; 
            // House and flat numbers are left empty, so the address rests on the Ulica value
            // alone.
            odbiorca.NumerDomu = string.Empty;
            odbiorca.NumerLokalu = string.Empty;
            odbiorca.Nazwisko = dokument.Transakcja.AdresKupujacego.Nazwisko;

            // The contact name uses the same surname-first order as Nazwa, but the first name and
            // its separating space are appended only when the first name is not blank.
            if(!string.IsNullOrWhiteSpace(dokument.Transakcja.AdresKupujacego.Imie))
            {
                odbiorca.Nazwisko = odbiorca.Nazwisko + " " + dokument.Transakcja.AdresKupujacego.Imie; 
            }

            // The email comes from the transaction itself, while the phone comes from the buyer's
            // address.
            odbiorca.Email = dokument.Transakcja.EmailKupujacego;
            odbiorca.Telefon = dokument.Transakcja.AdresKupujacego.Telefon;

            return odbiorca; 
        }
    }
}
