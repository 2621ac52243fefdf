/*
 * Builds an InPost ShipX courier shipment from a Subiekt GT document. The sender comes from the
 * ShipX account and the recipient from the document. Parcels come either from package definitions
 * or from the export settings, including operator prompts. The reference text is built from a
 * fixed description plus the configured document numbers. The cash-on-delivery and insurance
 * amounts, their currency fallbacks and the courier service are then derived from the document and
 * the settings in a fixed order, because insurance is compared with the cash-on-delivery amount
 * already set.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER
{
    public class SubiektGtDoInPostKurierShipx
    {
        /// <summary>
        /// Parcels are built before the amounts, so any weight or dimension dialogs appear first.
        /// If the settings ask for operator input, this call can block on the user.
        /// </summary>
        public static ListInPostKurier Konwertuj(DokumentSubiektGT dokument, SubiektGtDoInPostKurierUstawienia ustawienia, KontoInPostShipX konto, IZwracajacyPozycjeDokumentuSubiektGt pozycje, DefinicjePaczekSubiektGtUstawienia ustawieniaDefinicji)
        {
            var atrybuty = new AtrybutySubiektGtService();
            var result = new ListInPostKurier();
            result.Nadawca = konto.Nadawca;
            result.Odbiorca = KontrahentSubiektGtDoOdbiorcaInPostShipX.GetOdbiorca(dokument);
            // PaczkiZDefinicji chooses between expanding package definitions against the document
            // positions and building parcels from settings or attributes.
            result.Podpaczki = ustawienia.PaczkiZDefinicji ? GetPodpaczkiZDefinicji(dokument, ustawienia, pozycje, ustawieniaDefinicji, atrybuty) : GetPodpaczki(dokument, ustawienia, atrybuty);
            result.NumerListu = string.Empty;
            result.Referencja = GetOpisZawartosci(dokument, ustawienia);
            result.Pobranie = new KwotaInPost();
            result.Pobranie.Kwota = dokument.KwotaPobrania;
            result.Pobranie.Waluta = dokument.Waluta;
            // A null or empty document currency falls back to DomyslnaWaluta. Insurance repeats
            // the same fallback on its own below.
            if (string.IsNullOrEmpty(result.Pobranie.Waluta))
            {
                result.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
            }
            result.Ubezpieczenie = new KwotaInPost();
            // Insurance from the document value takes precedence over the default amount. If
            // neither flag is set, Kwota is left as the new KwotaInPost has it.
            if (ustawienia.UbezpieczenieZWartosci)
            {
                result.Ubezpieczenie.Kwota = dokument.Wartosc;
            }
            else if (ustawienia.DomyslneUbezpieczenie)
            {
                result.Ubezpieczenie.Kwota = ustawienia.DomyslnaKwotaUbezpieczenia;
            }
            result.Ubezpieczenie.Waluta = dokument.Waluta;
            if (string.IsNullOrEmpty(result.Ubezpieczenie.Waluta))
            {
                result.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
            }
            // Raises insurance up to the cash-on-delivery amount when enabled. For example,
            // Wartosc 200 and KwotaPobrania 350 give an insurance of 350, while a cash-on-delivery
            // amount of 0 leaves insurance untouched.
            if (result.Pobranie != null && result.Pobranie.Kwota > 0 && ustawienia.ZwiekszajUbezpieczenieDoWartosciPobrania && result.Ubezpieczenie.Kwota < result.Pobranie.Kwota)
            {
                result.Ubezpieczenie.Kwota = result.Pobranie.Kwota;
            }
            result.UslugiDodatkowe = new UslugiDodatkoweShipX();
            result.UslugiDodatkowe.DoreczeneiWSobote = ustawienia.ZaznaczDoreczenieWSobote;
            result.UslugiDodatkowe.SerwisEmail = ustawienia.ZaznaczSerwisEmail;
            result.UslugiDodatkowe.SerwisSms = ustawienia.ZaznaczSerwisSms;
            result.UslugiDodatkowe.ZwrotDokumentow = ustawienia.ZaznaczZwrotDokumentow;
            result.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            result.MetodaEksportu = MetodaEksportuEnum.InPostShipXKurier;
            // Maps the default service ID to a courier service: 38 gives Expres10, 100 gives
            // Expres12, 41 gives Expres17 and 50 gives PaletaStandard. Any other ID leaves Usluga
            // unset.
            if (ustawienia.DomyslnySerwis.ID == 38)
            {
                result.Usluga = UslugaInPostShipX.KurierExpres10;
            }
            if (ustawienia.DomyslnySerwis.ID == 100)
            {
                result.Usluga = UslugaInPostShipX.KurierExpres12;
            }
            if (ustawienia.DomyslnySerwis.ID == 41)
            {
                result.Usluga = UslugaInPostShipX.kurierExpres17;
            }
            if (ustawienia.DomyslnySerwis.ID == 50)
            {
                result.Usluga = UslugaInPostShipX.KurierPaletaStandard;
            }
            return result;
        }

        /// <summary>
        /// Creates one parcel, or as many as the configured count attribute reads from the
        /// document. Every parcel takes its weight and dimensions from the same source. A count of
        /// 0 or less yields an empty list.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoInPostKurierUstawienia ustawienia, AtrybutySubiektGtService atrybutyService)
        {
            var liczbaPodpaczek = 1;
            if (ustawienia.LiczbaPaczek?.Any() == true)
            {
                liczbaPodpaczek = atrybutyService.GetCalkowita(dokument, ustawienia.LiczbaPaczek);
            }
            var result = new List<PodpaczkaInPostShipX>();
            for (var i = 0; i < liczbaPodpaczek; i++)
            {
                var paczka = new PodpaczkaInPostShipX();
                // Weight source precedence: document position weight first, then operator entry if
                // the feature is enabled, and otherwise the default weight.
                if (ustawienia.WagaZPozycjiDokumentu)
                {
                    paczka.Waga = dokument.WagaPozycji;
                }
                else if (ustawienia.WagaWpisywanaPrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWpisywanieWagiPrzesylkiPrzezOperatora)
                {
                    // The weight dialog is opened once per parcel inside the loop, so three
                    // parcels mean three prompts.
                    var wpisanieWagi = View.PRZEWOZNIK.COMON.WpisanieWagiPrzesylkiFactory.Get();
                    paczka.Waga = wpisanieWagi.Wpisz();
                }
                else
                {
                    paczka.Waga = ustawienia.DomyslnaWagaPaczki;
                }
                paczka.CzyNiestandard = ustawienia.DomyslnyNiestandard;
                // Default dimensions take precedence over operator entry. If neither applies, the
                // dimensions stay unset.
                if (ustawienia.WstawiajDomyslneWymiary)
                {
                    paczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                    paczka.Wysokosc = ustawienia.DomyslnaWysokosc;
                    paczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
                }
                else if (ustawienia.WymiaryWpisywanePrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWpisaniewWymiarowPrzezOperatora)
                {
                    var wymiary = View.PRZEWOZNIK.COMON.WpisanieWymiarowPaczkiFactory.Get().Wpisz();
                    paczka.Dlugosc = wymiary.Dlugosc;
                    paczka.Wysokosc = wymiary.Wysokosc;
                    paczka.Szerokosc = wymiary.Szerokosc;
                }
                result.Add(paczka);
            }
            return result;
        }

        /// <summary>
        /// Expands each definition result into Liczba identical parcels that use the per-parcel
        /// weight WagaPojedynczej. For example, an item with Liczba 3 adds three copies, and Liczba
        /// 0 adds none.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczkiZDefinicji(DokumentSubiektGT dokument, SubiektGtDoInPostKurierUstawienia ustawienia, IZwracajacyPozycjeDokumentuSubiektGt pozycje, DefinicjePaczekSubiektGtUstawienia ustawieniaDefinicji, AtrybutySubiektGtService atrybuty)
        {
            var result = new List<PodpaczkaInPostShipX>();
            var service = new DefinicjePaczekSubiektGtService(ustawieniaDefinicji);
            var podpaczki = service.GetPodpaczki(dokument, pozycje);
            foreach (var item in podpaczki)
            {
                for (var i = 0; i < item.Liczba; i++)
                {
                    var paczka = new PodpaczkaInPostShipX();
                    paczka.Dlugosc = item.Dlugosc;
                    paczka.Wysokosc = item.Wysokosc;
                    paczka.Szerokosc = item.Szerokosc;
                    paczka.Waga = item.WagaPojedynczej;
                    paczka.CzyNiestandard = item.CzyNiestandard;
                    result.Add(paczka);
                }
            }
            return result;
        }

        /// <summary>
        /// Collects the enabled parts in a fixed order: the fixed text, then the full, source,
        /// final and original numbers, then the custom field. They are joined with "; ", so the
        /// fixed text "Odzież" and number "FV 12" give "Odzież; FV 12".
        /// </summary>
        private static string GetOpisZawartosci(DokumentSubiektGT dokument, SubiektGtDoInPostKurierUstawienia set)
        {
            var opisZawartosci = new List<string>();
            if (string.IsNullOrWhiteSpace(set.StalyOpisZawartosci) == false)
            {
                opisZawartosci.Add(set.StalyOpisZawartosci);
            }
            if (set.DodajNumerDOkumentuDoOpisu)
            {
                opisZawartosci.Add(dokument.NumerPelny);
            }
            if (set.DodajNumerZrodlowyDoOpisu)
            {
                opisZawartosci.Add(dokument.NumerZrodlowy);
            }
            if (set.DodajNumerKoncowyDoOpisu)
            {
                opisZawartosci.Add(dokument.NumerKoncowy);
            }
            if (set.DodajNumerOryginaluDoOpisu)
            {
                opisZawartosci.Add(dokument.NumerOryginalu);
            }
            if (set.WstawiajZawartoscPolaWlasnegoDoOpisu && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd)
            {
                // Only the first custom-field setting whose document type matches is used. If none
                // matches, nothing is added.
                var poleWlasne = set.PolaWlasneWstawianeDoOpisu.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (poleWlasne != null)
                {
                    var wartoscPoleWlasneDokumentu = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(poleWlasne.NazwaKolumny);
                    opisZawartosci.Add(wartoscPoleWlasneDokumentu);
                }
            }
            var result = Laczenie.ZlaczStringi(opisZawartosci, "; ");
            return result;
        }
    }
}
