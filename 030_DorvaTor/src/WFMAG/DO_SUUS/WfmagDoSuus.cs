/*
 * Converts one WF-MAG document into a Suus order. Konwertuj takes the forwarder and loading
 * address from the account and fixed choices from the settings. It then hands the delivery
 * address, parcels and services to GetOdbiorca, GetPodpaczki and GetUslugi. All of these read
 * document values through a single AtrybutyWfMagService, driven by the attribute lists in
 * WfMagDoSuusUstawienia.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PLMN;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.MODEL.ADRESY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;

namespace DorvaTor.WFMAG.DO_SUUS
{
    public class WfmagDoSuus
    {
        public ListSuus Konwertuj(DokumentWfMag dokument, WfMagDoSuusUstawienia ustawienia, KontoSuus konto)
        {
            var atrybuty = new AtrybutyWfMagService();
            var wynik = new ListSuus();
            wynik.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            wynik.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Suus;
            wynik.Spedytor = konto.Spedytor;
            wynik.AdresZaladunku = SerializacjaXml.KlonujSerializujac<AdresSuus>(konto.AdresZaladunku);
            wynik.AdresRozladunku = GetOdbiorca(dokument, ustawienia.DomyslnyNumerDomu);
            wynik.FormulaHandlowa = ustawienia.DomyslnaFormula;
            wynik.TypZlecenia = ustawienia.TypZlecenia;
            wynik.NumerReferencyjny = atrybuty.GetTekst(dokument, ustawienia.NumerReferencyjny);
            wynik.OpisTowarow = atrybuty.GetTekst(dokument, ustawienia.OpisTowarow);
            wynik.Uwagi = atrybuty.GetTekst(dokument, ustawienia.Uwagi);
            wynik.Podpaczki = GetPodpaczki(dokument, ustawienia, atrybuty);
            wynik.Uslugi = GetUslugi(dokument, ustawienia, atrybuty);
            return wynik;
        }

        /// <summary>
        /// The COD and insurance amounts are assigned after ZaznaczDomyslne applies the configured
        /// service defaults, so these two values are the ones the result ends with.
        /// </summary>
        UslugiSuus GetUslugi(DokumentWfMag dokument, WfMagDoSuusUstawienia ustawienia,AtrybutyWfMagService atrybuty)
        {
            var wynik = new UslugiSuus();
            wynik.ZaznaczDomyslne(ustawienia.UslugiDodatkowe);
            wynik.KwotaPobrania = dokument.KwotaPobrania;
            wynik.KwotaUbezpieczenia = atrybuty.GetRzeczywista(dokument, ustawienia.Ubezpieczenie);
            return wynik;
        }
        /// <summary>
        /// Creates as many parcels as the LiczbaPaczek attribute yields, and a count of zero or
        /// less gives an empty list. A count of 3 gives three identical parcels, each carrying the
        /// same weight read from the Waga attribute, not a share of it.
        /// </summary>
        List<PodpaczkaSuus> GetPodpaczki(DokumentWfMag dokument,WfMagDoSuusUstawienia ustawienia,AtrybutyWfMagService atrybuty)
        {

            var liczbaPaczek = atrybuty.GetCalkowita(dokument, ustawienia.LiczbaPaczek);
            var wynik = new List<PodpaczkaSuus>();
            for (int i = 0; i < liczbaPaczek;i++)
            {
                var paczka = new PodpaczkaSuus();
                paczka.CzyPietrowanie = false;
                var wymiary = ustawienia.WymiaryDomyslne;
                // Each default dimension passes through Zaokraglanie.WGoreDoCalkowitej before it
                // is stored in the parcel.
                paczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Dlugosc);
                paczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Szerokosc);
                paczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Wysokosc);
                paczka.LiczbaOpZwrotnych = ustawienia.LiczbaOpakZwrotnych;
                paczka.LiczbaOpakowan = ustawienia.LiczbaOpak;
                paczka.SymbolOpakowania = ustawienia.DomyslnySymbolOpak;
                paczka.Waga = atrybuty.GetRzeczywista(dokument, ustawienia.Waga);
                wynik.Add(paczka);
            }
            return wynik;
        }
        AdresSuus GetOdbiorca(DokumentWfMag dokument,string domyslnyNumerDomu)
        {
            WyznaczonyAdresDostawyWfMag adres = dokument.MiejsceDostawy;
            var odb = new AdresSuus();
            // The recipient's name is used only when the company name is null or empty, so a
            // whitespace-only company name is kept.
            odb.Nazwa = string.IsNullOrEmpty(adres.NazwaFirmy) ? adres.NazwaOdbiorcy : adres.NazwaFirmy;
            odb.OsobaKontaktowa = adres.NazwaOdbiorcy;
            odb.KodKraju = adres.KodKraju;
            odb.KodPocztowy = adres.KodPocztowy;
            odb.Miasto = adres.Miejscowosc;
            odb.Ulica = adres.UlicaNrDom;
            // The house number always comes from the settings default, while Ulica already holds
            // the whole street-and-number line.
            odb.NrDomuLokalu = domyslnyNumerDomu;
            var telefon=StringUtilsStd.OczyscTelefon(adres.Telefon);
            // The cleaned number lands in exactly one field: TelefonGsm when CzyTelefonKomorkowy
            // accepts it, Telefon otherwise.
            if (NumerTelefonu.CzyTelefonKomorkowy(telefon,tablica.Odczytaj()))
            {
                odb.TelefonGsm = telefon;
            }
            else
            {
                odb.Telefon = telefon;
            }
            odb.Email = adres.Email;
            return odb;
        }
    }
}
