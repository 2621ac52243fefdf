/*
 * Converts a Subiekt nexo document into a SUUS shipment list. Konwertuj fills the list from three
 * sources: the document (source data, delivery address, cash-on-delivery amount), the SUUS account
 * (forwarder and loading address) and the conversion settings (trade formula, order type, service
 * flags, packaging). Reference number, goods description, remarks, insurance, dimensions and
 * weight are each read from the document by a separate nexo service configured by its own setting.
 * All methods are static and keep no state, and the resulting list always holds exactly one
 * parcel.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PLMN;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.SUUS
{
    internal class SubiektNexoDoSuus
    {
        /// <summary>
        /// Source data and import date are recorded first, with the account, and the export method
        /// is fixed to Suus whatever the settings say.
        /// </summary>
        public static ListSuus Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoSuusUstawienia ustawienia, KontoSuus konto)
        {
            var list = new ListSuus();
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.MetodaEksportu = MetodaEksportuEnum.Suus;

            list.Spedytor = konto.Spedytor;
            list.AdresZaladunku = konto.AdresZaladunku;
            list.AdresRozladunku = GetOdbiorca(dokument, ustawienia.DomyslnyNumerDomu);
            list.FormulaHandlowa = ustawienia.DomyslnaFormula;
            list.TypZlecenia = ustawienia.TypZlecenia;

            // Each text field gets its own OpisNexoService built from its own setting, so
            // reference number, goods description and remarks can be taken from different parts of
            // the same document.
            var ustawieniaNumerReferencyjny = new OpisNexoService(ustawienia.NumerReferencyjny);
            list.NumerReferencyjny = ustawieniaNumerReferencyjny.Get(dokument);

            var ustawieniaOpisTowarow = new OpisNexoService(ustawienia.OpisTowarow);
            list.OpisTowarow = ustawieniaOpisTowarow.Get(dokument);

            var ustawieniaUwagi = new OpisNexoService(ustawienia.Uwagi);
            list.Uwagi = ustawieniaUwagi.Get(dokument);

            list.Podpaczki = GetPodpaczki(dokument, ustawienia);

            list.Uslugi = GetUslugi(dokument, ustawienia);
            return list;
        }

        /// <summary>
        /// The cash-on-delivery amount comes straight from the document and insurance is computed
        /// by a service. Every other service flag is copied from the settings unchanged, so it is
        /// the same for every document.
        /// </summary>
        private static UslugiSuus GetUslugi(DokumentSubiektNexo dokument, SubiektNexoDoSuusUstawienia ustawienia)
        {
            var result = new UslugiSuus();
            result.KwotaPobrania = dokument.KwotaPobrania;
            var ubezpieczenie = new UbezpieczenieNexoService(ustawienia.Ubezpieczenie);
            result.KwotaUbezpieczenia = ubezpieczenie.Get(dokument);
            result.AwizacjaSMS = ustawienia.ZaznaczAwizacjeSMS;
            result.PowiadomienieNadawcy = ustawienia.ZaznaczPowiadomienieNadawcy;
            result.PowiadomienieOdbiorcy = ustawienia.ZaznaczPowiadomienieOdbiorcy;
            result.Paleciak = ustawienia.ZaznaczPaleciak;
            result.RozladunekBoczny = ustawienia.ZaznaczRozladunekBoczny;
            result.ZaladunekBoczny = ustawienia.ZaznaczZaładunekBoczny;
            result.Winda = ustawienia.ZaznaczWinda;
            result.Wniesienie = ustawienia.ZaznaczWniesienie;
            return result;
        }

        /// <summary>
        /// Builds exactly one parcel. Stacking, returnable and regular package counts and the
        /// package symbol come from settings, while dimensions and weight are read from the
        /// document by settings-configured services.
        /// </summary>
        private static List<PodpaczkaSuus> GetPodpaczki(DokumentSubiektNexo dokument, SubiektNexoDoSuusUstawienia ustawienia)
        {
            var result = new List<PodpaczkaSuus>();
            var podpaczka = new PodpaczkaSuus();
            podpaczka.CzyPietrowanie = ustawienia.ZaznaczajPietrowanie;
            //wymiary
            var wymiaryService = new WymiaryNexoService(ustawienia.Wymiary);
            var wymiary = wymiaryService.Get(dokument);
            // Each dimension goes through Zaokraglanie.WGoreDoCalkowitej before it is stored on
            // the parcel.
            podpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Dlugosc);
            podpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Szerokosc);
            podpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Wysokosc);
            podpaczka.LiczbaOpZwrotnych = ustawienia.LiczbaOpakZwrotnych;
            podpaczka.LiczbaOpakowan = ustawienia.LiczbaOpak;
            podpaczka.SymbolOpakowania = ustawienia.DomyslnySymbolOpak;
            var wagaService = new WagaNexoService(ustawienia.Waga);
            podpaczka.Waga = wagaService.Get(dokument);
            result.Add(podpaczka);
            return result;
        }

        /// <summary>
        /// Maps the document's AdresDoWysylki onto a SUUS address. The contact person is always
        /// left empty.
        /// </summary>
        private static AdresSuus GetOdbiorca(DokumentSubiektNexo dokument, string domyslnyNumerDomu)
        {
            var adres = dokument.AdresDoWysylki;
            var result = new AdresSuus();
            result.Nazwa = adres.Nazwa;
            result.OsobaKontaktowa = string.Empty;
            result.KodKraju = adres.KodKraju;
            result.KodPocztowy = adres.KodPocztowy;
            result.Miasto = adres.Miejscowosc;
            // The document's street, house number and flat number are merged into Ulica.
            // NrDomuLokalu then takes the configured default rather than the document's numbers.
            result.Ulica = StringUtils.GetUlicaZNumerem(dokument.AdresDoWysylki.Ulica, dokument.AdresDoWysylki.NumerDomu, dokument.AdresDoWysylki.NumerLokalu);
            result.NrDomuLokalu = domyslnyNumerDomu;
            // The phone number is cleaned before the check, and the check decides which single
            // field receives it: TelefonGsm or Telefon, never both.
            var telefon = StringUtils.OczyscTelefon(adres.Telefon);
            if (NumerTelefonu.CzyTelefonKomorkowy(telefon, tablica.Odczytaj()))
            {
                result.TelefonGsm = telefon;
            }
            else
            {
                result.Telefon = telefon;
            }
            result.Email = adres.Email;
            return result;
        }
    }
}
