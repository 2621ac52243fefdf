/*
 * Turns one Sello parcel record into a SUUS waybill. The forwarder and loading address come from
 * the SUUS account, the unloading address from the parcel, and the trade term, order type,
 * packaging counts and service flags straight from the settings. Reference number, goods
 * description, remarks, insurance, dimensions and weight are each produced by a shared service
 * built from the matching settings entry and then run against the parcel. Each call yields a
 * waybill with exactly one sub-parcel.
 */
using System.Collections.Generic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PLMN;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_SUUS
{
    internal class SelloDoSuus
    {
        public static ListSuus Konwertuj(RekordPaczkiSello paczka, SelloDoSuusUstawienia ustawienia, KontoSuus konto)
        {
            //dane listu przewozowego
            var spisInformacji = new ListSuus();
            // The parcel's source data and import date are stored on the waybill together with the
            // account before any other field is filled.
            spisInformacji.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.GetDataImportu(), konto);
            spisInformacji.MetodaEksportu = MetodaEksportuEnum.Suus;

            //dane nadawcy i odbiorcy
            spisInformacji.Spedytor = konto.Spedytor;
            spisInformacji.AdresZaladunku = konto.AdresZaladunku;
            // The house or flat number is never read from the parcel; every waybill gets the
            // default from settings.
            spisInformacji.AdresRozladunku = GetOdbiorca(paczka, ustawienia.DomyslnyNumerDomu);

            //formula i typ zlecenia
            spisInformacji.FormulaHandlowa = ustawienia.DomyslnaFormula;
            spisInformacji.TypZlecenia = ustawienia.TypZlecenia;

            //numery referencyjne i opisy
            var generatorReferencyjnego = new DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloService(ustawienia.NumerReferencyjny);
            spisInformacji.NumerReferencyjny = generatorReferencyjnego.Get(paczka);
         
            var generatorOpisuTowarow = new DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloService(ustawienia.OpisTowarow);
            spisInformacji.OpisTowarow = generatorOpisuTowarow.Get(paczka);
         
            var generatorUwag = new DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloService(ustawienia.Uwagi);
            spisInformacji.Uwagi = generatorUwag.Get(paczka);
           
            spisInformacji.Podpaczki = GetPodpaczki(paczka, ustawienia);
            spisInformacji.Uslugi = GetUslugi(paczka, ustawienia);
            return spisInformacji;
        }

        /// <summary>
        /// Cash-on-delivery is copied from the parcel as is, the insured amount comes from the
        /// insurance service, and the three notification flags are plain copies of the settings.
        /// </summary>
        private static UslugiSuus GetUslugi(RekordPaczkiSello paczka, SelloDoSuusUstawienia ustawienia)
        {
            var uslugi = new UslugiSuus();
            uslugi.KwotaPobrania = paczka.KwotaPobrania;

            var generatorUbezpieczenia =
                new DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloService(ustawienia.Ubezpieczenie);
            uslugi.KwotaUbezpieczenia =generatorUbezpieczenia.Get(paczka);

            uslugi.AwizacjaSMS = ustawienia.ZaznaczAwizacjeSMS;
            uslugi.PowiadomienieNadawcy = ustawienia.ZaznaczPowiadomienieNadawcy;
            uslugi.PowiadomienieOdbiorcy = ustawienia.ZaznaczPowiadomienieOdbiorcy;
            return uslugi;
        }

        /// <summary>
        /// Stacking, packaging counts and symbol are copied from settings, while dimensions and
        /// weight come from services configured by settings and run on the parcel.
        /// </summary>
        private static List<PodpaczkaSuus> GetPodpaczki(RekordPaczkiSello paczka, SelloDoSuusUstawienia ustawienia)
        {
            var podpaczka = new PodpaczkaSuus();
            podpaczka.CzyPietrowanie = ustawienia.ZaznaczajPietrowanie;
          
            var generatorWymiarow = new DorvaTor.SELLO.DO_LISTU_COMMON.WymiarySelloService(ustawienia.Wymiary);
            var wymiary = generatorWymiarow.Get(paczka);
            // Each dimension is stored as returned by Zaokraglanie.WGoreDoCalkowitej, not as the
            // service's raw value.
            podpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Dlugosc);
            podpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Szerokosc);
            podpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Wysokosc);
            podpaczka.LiczbaOpZwrotnych = ustawienia.LiczbaOpakZwrotnych;
            podpaczka.LiczbaOpakowan = ustawienia.LiczbaOpak;
            podpaczka.SymbolOpakowania = ustawienia.DomyslnySymbolOpak;
           
            var generatorWagi = new DorvaTor.SELLO.DO_LISTU_COMMON.WagaSelloService(ustawienia.Waga);
            podpaczka.Waga = generatorWagi.Get(paczka,1);

          
          
            // The list always holds this one sub-parcel; LiczbaOpakowan does not add entries.
            return new List<PodpaczkaSuus> {podpaczka};
        }

        private static AdresSuus GetOdbiorca(RekordPaczkiSello paczka, string domyslnyNumerDomu)
        {
            var adresDocelowy = paczka.GetAdresOdbiorcy();
            var odbiorca = new AdresSuus();
            // A non-blank company name becomes Nazwa with the person as contact; otherwise the
            // person's name fills both.
            if (!string.IsNullOrWhiteSpace(adresDocelowy.Firma))
            {
                odbiorca.Nazwa = adresDocelowy.Firma;
                odbiorca.OsobaKontaktowa = adresDocelowy.NazwiskoImie;
            }
            else
            {
                odbiorca.Nazwa = adresDocelowy.NazwiskoImie;
                odbiorca.OsobaKontaktowa = adresDocelowy.NazwiskoImie;
            }

            var kraj = adresDocelowy.Panstwo;
            // Only the exact text "Polska" or a blank value becomes "PL"; for example null gives
            // "PL", while "DE" or "Niemcy" pass through unchanged.
            if (kraj == "Polska" || string.IsNullOrWhiteSpace(kraj))
            {
                kraj = "PL";
            }

            odbiorca.KodKraju = kraj;
            odbiorca.KodPocztowy = adresDocelowy.KodPocztowy;
            odbiorca.Miasto = adresDocelowy.Miasto;
            odbiorca.Ulica = adresDocelowy.GetPolaczoneAdresy();
            odbiorca.NrDomuLokalu = domyslnyNumerDomu;
          
            var tel = adresDocelowy.Telefon;
            // The number lands in one field only: TelefonGsm when CzyTelefonKomorkowy returns
            // true, Telefon otherwise, leaving the other unset.
            if (NumerTelefonu.CzyTelefonKomorkowy(tel, tablica.Odczytaj()))
            {
                odbiorca.TelefonGsm = tel;
            }
            else
            {
                odbiorca.Telefon = tel;
            }

            odbiorca.Email = adresDocelowy.Email;
            return odbiorca;
        }
    }
}
