/*
 * Converts a DokumentSubiektGT into a ListSuus order, filling it from the document, a KontoSuus
 * account and the SubiektGtDoSuusUstawienia settings. Konwertuj sets the header fields itself and
 * hands the delivery address, the parcel list and the services to three private helpers. One
 * AtrybutySubiektGtService instance is created per call and passed to the helpers. It reads text,
 * integer and real values from the document according to the attribute lists in the settings.
 */
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.SUBIEKT_GT.DO_SUUS
{
    public class SubiektGtDoSuus
    {
        public ListSuus Konwertuj(DokumentSubiektGT dokument, SubiektGtDoSuusUstawienia ustawienia, KontoSuus konto)
        {
            var atrybuty = new AtrybutySubiektGtService();

            ListSuus zlecenie = new ListSuus();
            // Source data and import date come from the document, and the account is recorded with
            // them before any other field is filled.
            zlecenie.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto); 
            zlecenie.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Suus;

            zlecenie.Spedytor = konto.Spedytor;
            // The loading address is taken from the account through
            // SerializacjaXml.KlonujSerializujac rather than by assigning the account's instance.
            zlecenie.AdresZaladunku = SerializacjaXml.KlonujSerializujac<AdresSuus>(konto.AdresZaladunku);
            zlecenie.AdresRozladunku = GetOdbiorca(dokument, ustawienia.DomyslnyNumerDomu);
            zlecenie.FormulaHandlowa = ustawienia.DomyslnaFormula;
            zlecenie.TypZlecenia = ustawienia.TypZlecenia;
   
            // Each of these three texts is read from the document using the attribute list
            // configured for it in the settings.
            zlecenie.NumerReferencyjny = atrybuty.GetTekst(dokument, ustawienia.NumerReferencyjny);
            zlecenie.OpisTowarow = atrybuty.GetTekst(dokument, ustawienia.OpisTowarow);
            zlecenie.Uwagi = atrybuty.GetTekst(dokument, ustawienia.Uwagi);
            
            
            zlecenie.Podpaczki = GetPodpaczki(dokument, ustawienia, atrybuty);
            zlecenie.Uslugi = GetUslugi(dokument, ustawienia, atrybuty);
            return zlecenie;
        }

        /// <summary>
        /// Starts from the default extra services in the settings. The cash-on-delivery amount is
        /// taken directly from the document, and the insurance amount is read through the
        /// configured attribute.
        /// </summary>
        private UslugiSuus GetUslugi(DokumentSubiektGT dokument, SubiektGtDoSuusUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {

            var uslugi = new UslugiSuus();
            uslugi.ZaznaczDomyslne(ustawienia.UslugiDodatkowe);
            uslugi.KwotaPobrania = dokument.KwotaPobrania;
            uslugi.KwotaUbezpieczenia = atrybuty.GetRzeczywista(dokument, ustawienia.Ubezpieczenie);

            return uslugi;
        }

        /// <summary>
        /// Builds one parcel per unit of the count read from the LiczbaPaczek attribute. A count of
        /// 3 gives three parcels with identical dimensions, packaging and weight. A count of zero
        /// or below gives an empty list.
        /// </summary>
        private List<PodpaczkaSuus> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoSuusUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            List<PodpaczkaSuus> podpaczki = new List<PodpaczkaSuus>();


            int ilosc = atrybuty.GetCalkowita(dokument, ustawienia.LiczbaPaczek);
            for (int node = 0; node < ilosc; node++)
            {

                PodpaczkaSuus podpaczka = new PodpaczkaSuus();
                // Stacking is never requested for any parcel.
                podpaczka.CzyPietrowanie = false;
                
                var wymiary = ustawienia.WymiaryDomyslne;
                podpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Dlugosc);
                podpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Szerokosc);
                podpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Wysokosc);
                podpaczka.LiczbaOpZwrotnych = ustawienia.LiczbaOpakZwrotnych;
                podpaczka.LiczbaOpakowan = ustawienia.LiczbaOpak;
                podpaczka.SymbolOpakowania = ustawienia.DomyslnySymbolOpak;
                // The full attribute weight is read again for each parcel and assigned to it; it
                // is not divided between parcels.
                podpaczka.Waga = atrybuty.GetRzeczywista(dokument, ustawienia.Waga);
                podpaczki.Add(podpaczka);
            }

            return podpaczki;
        }

        /// <summary>
        /// Maps the document's delivery address onto an AdresSuus. The contact person is always
        /// left empty.
        /// </summary>
        private AdresSuus GetOdbiorca (DokumentSubiektGT dokument, string domyslnyNumerDomu)
        {
            DorvaTor.SUBIEKT_GT.INTERFEJSY.AdresSubiektGt adresSubiektGt = dokument.AdresDostawy;

            AdresSuus adresSuus = new AdresSuus();
            adresSuus.Nazwa = adresSubiektGt.Nazwa;
            adresSuus.OsobaKontaktowa = string.Empty;
            adresSuus.KodKraju = adresSubiektGt.KodKraju;
            adresSuus.KodPocztowy = adresSubiektGt.KodPocztowy;
            adresSuus.Miasto = adresSubiektGt.Miasto;
            adresSuus.Ulica = adresSubiektGt.Ulica;
            adresSuus.NrDomuLokalu = adresSubiektGt.NumerDomu;
            // A flat number is appended after a slash. House "12" with flat "5" gives "12/5". An
            // empty house with flat "5" gives "/5", which is not blank, so the default below is
            // not used.
            if (!string.IsNullOrWhiteSpace(adresSubiektGt.NumerLokalu))
            {
                adresSuus.NrDomuLokalu = adresSuus.NrDomuLokalu + "/" + adresSubiektGt.NumerLokalu;

            }
            if(string.IsNullOrWhiteSpace(adresSuus.NrDomuLokalu))
            {
                 adresSuus.NrDomuLokalu = domyslnyNumerDomu;
            }

            // The cleaned number is classed with the table from PLMN.tablica.Odczytaj(). A mobile
            // number goes to TelefonGsm and any other to Telefon, so only one of the two is set.
            string numerTelefonu = DorvaTor.ModelSTD.UTILS.StringUtilsStd.OczyscTelefon(adresSubiektGt.Telefon);
            if(DorvaTor.Model.COMON.NumerTelefonu.CzyTelefonKomorkowy(numerTelefonu, DorvaTor.Model.PLMN.tablica.Odczytaj()))
            {
                adresSuus.TelefonGsm = numerTelefonu;
            }
            else
            {
                adresSuus.Telefon = numerTelefonu;
            }
            adresSuus.Email = adresSubiektGt.Email;

            return adresSuus;

        }

 
        
    }
}
