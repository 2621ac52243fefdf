/*
 * Builds a FedEx shipment record from one Allegro transaction, the FedEx export settings and a
 * FedEx account. Go takes sender, payer and courier data from the account and passes the
 * recipient, parcels and services to private helpers. Text fields, insurance, weight, dimensions
 * and parcel count come from shared services, each given the matching section of the settings.
 * Nothing is kept between calls, and each call returns a new record.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.FEDEX
{
    public class AllegroDoFedex
    {
        /// <summary>
        /// The send date is the current local time, and payment form and shipment type are fixed to
        /// cash and domestic. Platnik is assigned only for a third-party payer; otherwise it keeps
        /// the record's default.
        /// </summary>
        public  static RekordListuFedEx Go(RekordTransakcjiAllegroRest dokument, AllegroDoFedexUstawienia set, KontoFedEx konto)
        {
            RekordListuFedEx listu = new RekordListuFedEx();
            // Links the new record to the exported transaction and the account before the other
            // fields are filled.
            listu.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), konto);
            listu.MetodaEksportu = MetodaEksportuEnum.FedEx;
            listu.DataNadania = DateTime.Now;
            listu.FormaPlatnosci = FormaPlatnosci.Gotowka;
            listu.Nadawca = new RekordNadawcyFedEx(konto.DaneNadawcy);
            listu.Placi = konto.Placi;
            if (konto.Placi == RodzajPlatnika.Trzeci)
            {
                listu.Platnik = konto.TrzeciPlatnik;
            }
            // A missing sender data object or signature gives an empty string instead of null.
            listu.PodpisNadawcy = konto.DaneNadawcy?.PodpisNadawcy ?? string.Empty;
            listu.NumerKuriera = konto.NumerKuriera;
            listu.Odbiorca = GetOdbiorca(dokument);
            // The parcel count comes from the settings through LiczbaPaczekService, so the list
            // can be empty.
            listu.Paczki = GetPaczki(dokument, set);
            listu.RodzajPrzesylki = RodzajPrzesylki.Krajowa;
            listu.Uslugi = GetUslugi(dokument, set);
            // Remarks, external number and Mpk each come from their own OpisUstawienia section, so
            // each can be set up separately.
            listu.Uwagi = OpisService.Get(dokument, set.Uwagi);
            listu.NumerZewnetrzny = OpisService.Get(dokument, set.NumerZewnetrzny);
            listu.Mpk = OpisService.Get(dokument, set.Mpk);
            return listu;
        }

        /// <summary>
        /// Most service flags are copied as they are from the settings, and pallet counts are
        /// always zero. The insurance amount and content description come from the shared services.
        /// </summary>
        private static Uslugi GetUslugi(RekordTransakcjiAllegroRest paczka, AllegroDoFedexUstawienia set)
        {
            Uslugi uslugi = new Uslugi();
            uslugi.Pobranie = GetPobranie(paczka, set);
            uslugi.KwotaUbezpieczenia = UbezpieczenieService.Get(paczka, set.Ubezpieczenie);
            uslugi.OpisZawartosci = OpisService.Get(paczka, set.Opis);
            uslugi.DoreczenieDoRakWlasnych = set.ZaznaczajDoreczenieDoRakWlasnych;
            uslugi.DoreczenieDoSieciHandlowej = set.ZaznaczajDoreczenieDoSieciHandlowych;
            uslugi.DoreczenieNaAdresPrywatny = set.ZaznaczajDoreczenieNaAdresPrywatny;
            uslugi.IloscPaletEP = 0;
            uslugi.IloscPaletEU = 0;
            uslugi.PotwierdzenieDorNaEmail = set.ZaznaczajPotwierdzenieDorNaEmail;
            uslugi.PotwierdzenieNadNaEmail = set.ZaznaczajPotwierdzenieNadNaEmail;
            uslugi.ZwrotDokumentow = set.ZaznaczajZwrotDokumentow;
            uslugi.ZwrotPalet = set.ZaznaczajZwrotPalet;
            uslugi.Telefon = set.ZaznaczajTelefon;
            // The chosen SMS or email notification type is used only when its flag is on;
            // otherwise PowiadomieniaSms or PowiadomieniaEmail keeps the services object's
            // default, even if a type was chosen earlier.
            if (set.ZaznaczajAlertSms)
            {
                if (!String.IsNullOrWhiteSpace(set.WybranyRodzajPowiadomieniaSms.ToString()))
                {
                    uslugi.PowiadomieniaSms = set.WybranyRodzajPowiadomieniaSms;
                }
            }
            if (set.ZaznaczajAlertEmail)
            {
                if (!String.IsNullOrWhiteSpace(set.WybranyRodzajPowiadomieniaEmail.ToString()))
                {
                    uslugi.PowiadomieniaEmail = set.WybranyRodzajPowiadomieniaEmail;
                }
            }

            return uslugi;
        }

        /// <summary>
        /// A cash-on-delivery record is always built, even when the computed amount is zero. The
        /// money goes back by bank transfer to the account number from the settings, which is null
        /// until it is set.
        /// </summary>
        private static RekordPobrania GetPobranie(RekordTransakcjiAllegroRest dokument, AllegroDoFedexUstawienia set)
        {
            return new RekordPobrania()
            {
                Kwota = dokument.Wyznaczone.KwotaPobrania,
                NumerKonta = set.NumerRachunkuBankowego,
                FormaZwrotu = FormaZwrotuPobrania.Przelew
            };
        }

        /// <summary>
        /// Creates the number of parcels that LiczbaPaczekService gives; zero or a negative count
        /// returns an empty list. Every parcel gets the same shape flag and default type, and empty
        /// ids and numbers.
        /// </summary>
        private static List<RekordPaczkiFedEx> GetPaczki(RekordTransakcjiAllegroRest dokument, AllegroDoFedexUstawienia set)
        {
            List<RekordPaczkiFedEx> paczki = new List<RekordPaczkiFedEx>();
            var liczba = LiczbaPaczekService.Get(dokument, set.LiczbaPaczek);
            for (int i = 0; i < liczba; i++)
            {
                RekordPaczkiFedEx paczka = new RekordPaczkiFedEx();
                paczka.IdListu = 0;
                paczka.NumerPodpaczki = string.Empty;
                paczka.NumerZewnetrzny = string.Empty;
                paczka.CzyKsztalt = set.ZaznaczajKsztalt;
                // Dimensions and weight are fetched again on each pass of the loop. Each dimension
                // goes through Zaokraglanie.WGoreDoCalkowitej before it is stored.
                var wymiary = WymiaryService.Get(dokument, set.Wymiary);
                paczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Dlugosc);
                paczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Szerokosc);
                paczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Wysokosc);
                paczka.Rodzaj = set.DomyslnyRodzajPaczki;
                paczka.Waga = WagaService.Get(dokument, set.Waga);
                paczki.Add(paczka);
            }
            return paczki;
        }

        /// <summary>
        /// Maps the buyer's delivery address to the FedEx recipient, with the buyer's login as the
        /// recipient's external number. A null address would throw when its fields are read.
        /// </summary>
        private static RekordOdbiorcyFedEx GetOdbiorca(RekordTransakcjiAllegroRest dokument)
        {
            RekordOdbiorcyFedEx odbiorca = new RekordOdbiorcyFedEx();
            var AdresKupujacego = dokument.Transakcja.AdresKupujacego;
            odbiorca.NumerZewnetrzny = dokument.Transakcja.LoginKupujacego;
            odbiorca.Numer = string.Empty;
            // A non-blank company name marks the recipient as a company and becomes its name;
            // otherwise Nazwa is never assigned.
            if (!string.IsNullOrWhiteSpace(AdresKupujacego.NazwaFirmy))
            {
                odbiorca.Nazwa = AdresKupujacego.NazwaFirmy;
                odbiorca.CzyFirma = true;
            }
            else
            {
                odbiorca.CzyFirma = false;
            }
            odbiorca.Nazwisko = AdresKupujacego.Nazwisko;
            odbiorca.Imie = AdresKupujacego.Imie;
            odbiorca.Nip = string.Empty;
            odbiorca.KodKraju = AdresKupujacego.KodKraju;
            odbiorca.KodPocztowy = AdresKupujacego.KodPocztowy;
            odbiorca.Miasto = AdresKupujacego.Miejscowosc;
            odbiorca.Ulica = AdresKupujacego.Ulica;
            // The house number is always ".", and the NIP and flat number are left empty.
            odbiorca.NumerDomu = ".";
            odbiorca.NumerLokalu = string.Empty;
            odbiorca.Telefon = AdresKupujacego.Telefon;
            // The email comes from the transaction, not from the delivery address like the phone.
            odbiorca.Email = dokument.Transakcja.EmailKupujacego; 
            return odbiorca;
        }

     

    }
}
