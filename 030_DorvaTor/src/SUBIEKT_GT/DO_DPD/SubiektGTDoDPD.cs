/*
 * Builds a DPD shipment (ListDPD) from a Subiekt GT document. Konwertuj, the only non-private
 * method, copies sender data from the DPD account and recipient data from the document's delivery
 * address. Service flags, reference numbers and currencies come from the settings and from
 * document attributes. Parcels come from one of two paths chosen by PaczkiZDefinicji: package
 * definitions evaluated against the document positions, or a count of identical parcels with
 * default dimensions. One AtrybutySubiektGtService instance is created per conversion and handed
 * to every helper that reads attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;

namespace DorvaTor.SUBIEKT_GT.DO_DPD
{
    internal static class SubiektGTDoDPD
    {
        /// <summary>
        /// Dereferences dokument.AdresDostawy, ustawienia and kontoDPD without null checks, so all
        /// must be present. Order matters in two places: KwotaPobrania must be set before
        /// GetUbezpieczenie reads it, and each base service flag is assigned before its optional
        /// conditional override.
        /// </summary>
        internal static ListDPD Konwertuj(DokumentSubiektGT dokument, SubiektGTDoDPDUstawienia ustawienia, KontoDPD kontoDPD,  SUBIEKT_GT.INTERFEJSY.IZwracajacyPozycjeDokumentuSubiektGt pozycje,  DefinicjePaczekSubiektGtUstawienia ustawieniaDefinicji)
        {
            // A single service instance serves the reference, currency, parcel-count and
            // description lookups below, so every attribute read in one conversion goes through
            // the same object.
            var atrybutyService = new AtrybutySubiektGtService();
            var nadanie = new ListDPD();
            nadanie.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(),
                kontoDPD);
            nadanie.MetodaEksportu = MetodaEksportuEnum.DPD;
            nadanie.DataEksportu = DateTime.MinValue;
            nadanie.DataZamkniecia = DateTime.MinValue;
            // True selects definition-based parcels, which also need the position source and the
            // definition settings. False ignores both and builds parcels purely from the settings'
            // defaults.
            nadanie.Podpaczki = ustawienia.PaczkiZDefinicji
                                ? GetPodpaczkiZDefinicji(dokument, ustawienia, pozycje, ustawieniaDefinicji, atrybutyService)
                                : GetPodpaczki(dokument, ustawienia, atrybutyService);
            nadanie.NadawcaFid = kontoDPD.Fid;
            nadanie.NadawcaNazwaFirmy = kontoDPD.NazwaFirmy;
            nadanie.NadawcaNazwisko = kontoDPD.Nazwisko;
            nadanie.NadawcaKodKraju = kontoDPD.KodKraju;
            nadanie.NadawcaKodPocztowy = kontoDPD.KodPocztowy;
            nadanie.NadawcaAdres = kontoDPD.Adres;
            nadanie.NadawcaMiasto = kontoDPD.Miasto;
            nadanie.NadawcaTelefon = kontoDPD.NumerTelefonu;
            nadanie.NadawcaEmail = kontoDPD.Email;
            nadanie.NumerReferencyjny3 = atrybutyService.GetTekst(dokument, ustawienia.AtrybutyDoRef3);
            nadanie.NumerReferencyjny2 = atrybutyService.GetTekst(dokument, ustawienia.AtrybutyDoRef2);
            nadanie.NumerReferencyjny1 = GetNumerReferencyjny1(dokument, ustawienia, atrybutyService);
            nadanie.OdbiorcaNazwaFirmy = dokument.AdresDostawy.Nazwa;
            nadanie.OdbiorcaNazwisko = dokument.AdresDostawy.Nazwa;
            // A blank or whitespace-only country code counts as missing. For example, a delivery
            // address with KodKraju " " gets DomyslnyKodKrajuOdbiorcy.
            nadanie.OdbiorcaKodKraju = !string.IsNullOrWhiteSpace(dokument.AdresDostawy.KodKraju )
                                           ? dokument.AdresDostawy.KodKraju
                                           : ustawienia.DomyslnyKodKrajuOdbiorcy;
            nadanie.OdbiorcaKodPocztowy = dokument.AdresDostawy.KodPocztowy;
            nadanie.OdbiorcaMiasto = dokument.AdresDostawy.Miasto;
            nadanie.OdbiorcaAdres = dokument.AdresDostawy.GetStreetHouseFlat();
            nadanie.OdbiorcaEmail = dokument.AdresDostawy.Email;
            nadanie.OdbiorcaTelefon = dokument.AdresDostawy.Telefon;
            nadanie.KwotaPobrania = dokument.KwotaPobrania;
            // Yields Nieznana in two cases. If no currency attribute is configured, the attribute
            // is not read at all. If one is configured but its text does not parse,
            // KonwertujWalute falls back silently instead of throwing.
            nadanie.PobranieWaluta = ustawienia.WalutaPobrania.CzyZdefiniowane()
                                         ? KonwertujWalute(atrybutyService.GetTekst(dokument,
                                                            ustawienia
                                                                .WalutaPobrania))
                                         : WalutaDpd.Nieznana;
            // Reads the already-assigned KwotaPobrania so the insurance can be raised to the
            // cash-on-delivery amount.
            nadanie.KwotaUbezpieczenia = GetUbezpieczenie(dokument, ustawienia, nadanie.KwotaPobrania);
            nadanie.UbezpieczenieWaluta = ustawienia.WalutaUbezpieczenia.CzyZdefiniowane()
                                              ? KonwertujWalute(atrybutyService.GetTekst(dokument,
                                                                 ustawienia.WalutaUbezpieczenia))
                                              : WalutaDpd.Nieznana;
            nadanie.OdbiorWlasny = ustawienia.OdbiorWlasny;
            nadanie.DoRakWlasnych = ustawienia.DoRakWlasnych;
            nadanie.ZwrotDokumentow = ustawienia.ZwrotDokumentow;
            nadanie.DoreczenieDoOsobyFizycznej = ustawienia.DoreczenieDoOsobyFizycznej;
            nadanie.PaczkaDox = ustawienia.PaczkaDox;
            nadanie.UslugaWniesienia = ustawienia.UslugaWniesienia;
            nadanie.PrzesylkaZwrotna = ustawienia.PrzesylkaZwrotna;
            // The override runs only when both the per-setting checkbox and the global feature
            // switch are on. Its result replaces the plain setting entirely, so it can also switch
            // the return shipment off when PrzesylkaZwrotna was true.
            if (ustawienia.PrzesylkaZwrotnaWarunkowo.Zaznaczony && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWarunkowoWlaczaneUslugi)
            {
                var pawarunkowo = new BoolWarunkowySubiektGtService(
                                                                    ustawienia
                                                                        .PrzesylkaZwrotnaWarunkowo, dokument);
                nadanie.PrzesylkaZwrotna = pawarunkowo.CzyZaznaczyc();
            }
            nadanie.DoreczenieWSobote = ustawienia.DoreczenieWSobote;
            // Same two-switch rule as the return shipment above, applied to Saturday delivery.
            if (ustawienia.DoreczenieWSoboteWarunkowo.Zaznaczony && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWarunkowoWlaczaneUslugi)
            {
                var dowarunkowo = new BoolWarunkowySubiektGtService(
                                                                    ustawienia
                                                                        .DoreczenieWSoboteWarunkowo, dokument);
                nadanie.DoreczenieWSobote = dowarunkowo.CzyZaznaczyc();
            }

            return nadanie;
        }



        /// <summary>
        /// Enum.TryParse with this overload is case-sensitive, so the text must match a WalutaDpd
        /// member name exactly. Numeric text also parses, even when the number matches no defined
        /// member.
        /// </summary>
        static WalutaDpd KonwertujWalute(string waluta)
        {
            if (Enum.TryParse(waluta, out WalutaDpd wal))
                return wal;
            // An unrecognised or empty currency text falls back to Nieznana instead of failing, so
            // the shipment is still built; UstawWalute below is the throwing variant for the same
            // parse.
            return WalutaDpd.Nieznana;
        }

        static WalutaDpd UstawWalute(string waluta)
        {
            if (Enum.TryParse(waluta, out WalutaDpd wal))
                return wal;

            throw new KomunikatZOpisemException(
                    $"Nie można skonwertować waluty dokumentu '{waluta} na walutę DPD'")
                .DodajDodatkoweInformacje(
                                          EnumExtension
                                              .GetListStringEnter<WalutaDpd>(),
                                          "Dopuszczalne waluty");

        }

        /// <summary>
        /// Pieces are collected in a fixed order: full number, original number, source number,
        /// final number, constant text, then attribute text. They are joined with "; " by
        /// Laczenie.ZlaczStringi. For example, with only DodajNrDokumentuDoRef and a constant text
        /// set, the list is [NumerPelny, constant text].
        /// </summary>
        static string GetNumerReferencyjny1(DokumentSubiektGT dokument, SubiektGTDoDPDUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            var lb = new List<string>();
            // Document numbers are added whenever their flag is set, without a blank check, unlike
            // the constant and attribute text below.
            if (ustawienia.DodajNrDokumentuDoRef)
            {
                lb.Add(dokument.NumerPelny);
            }
            if (ustawienia.DodajNrOryginalnyDoRef)
            {
                lb.Add(dokument.NumerOryginalu);
            }
            if (ustawienia.DodajNrZrodlowyDoRef)
            {
                lb.Add(dokument.NumerZrodlowy);
            }
            if (ustawienia.DodajNrKoncowyDoRef)
            {
                lb.Add(dokument.NumerKoncowy);
            }
            if (!string.IsNullOrWhiteSpace(ustawienia.DodajStalyTekstDoRef))
            {
                lb.Add(ustawienia.DodajStalyTekstDoRef);
            }

            // The null-conditional check treats a null attribute list the same as an empty one.
            // Attribute text is appended only when it is not blank.
            if (ustawienia.AtrybutyDoRef?.Any() == true)
            {
                var tekstDoRef = atrybuty.GetTekst(dokument, ustawienia.AtrybutyDoRef);
                if (!string.IsNullOrWhiteSpace(tekstDoRef))
                {
                    lb.Add(tekstDoRef);
                }
            }

            return Laczenie.ZlaczStringi(lb, "; ");
        }

        /// <summary>
        /// Uses the same joining as GetNumerReferencyjny1, but the constant text comes first here
        /// rather than after the document numbers. It also has its own separate set of flags.
        /// </summary>
        static string GetOpis(DokumentSubiektGT dokument, SubiektGTDoDPDUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            var lb = new List<string>();

            if (!string.IsNullOrWhiteSpace(ustawienia.DodajStalyTekstDoOpisu))
            {
                lb.Add(ustawienia.DodajStalyTekstDoOpisu);
            }

            if (ustawienia.DodajNrDokumentuDoOpisu)
            {
                lb.Add(dokument.NumerPelny);
            }
            if (ustawienia.DodajNrOryginalnyDoOpisu)
            {
                lb.Add(dokument.NumerOryginalu);
            }
            if (ustawienia.DodajNrZrodlowyDoOpisu)
            {
                lb.Add(dokument.NumerZrodlowy);
            }
            if (ustawienia.DodajNrKoncowyDoOpisu)
            {
                lb.Add(dokument.NumerKoncowy);
            }
            
            // Needs both the setting and the global feature switch. Only the first configured
            // custom field whose TypDokumentu equals the document's type is used. If none matches,
            // nothing is added.
            if (ustawienia.WstawiajZawertoscPolaWlasnegoDoOpisu && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd)
            {
                var pole = ustawienia.PolaWlasneWstawianeDoOpisu.FirstOrDefault(x =>
                                                                                    x.TypDokumentu ==
                                                                                    dokument.TypDokumentu);
                if (pole != null)
                {
                    var zawartosc = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
                    // The custom-field content is appended without a blank check, unlike the
                    // attribute text that follows.
                    lb.Add(zawartosc);
                }
            }

            if (ustawienia.AtrybutyDoOpisu?.Any() == true)
            {
                var tekstDoOpisu = atrybuty.GetTekst(dokument, ustawienia.AtrybutyDoOpisu);
                if (!string.IsNullOrWhiteSpace(tekstDoOpisu))
                {
                    lb.Add(tekstDoOpisu);
                }
            }

            return Laczenie.ZlaczStringi(lb, "; ");
        }

        /// <summary>
        /// Expands each definition into Liczba separate parcels. For example, definitions with
        /// Liczba 2 and Liczba 1 give three parcels, and a definition with Liczba 0 contributes
        /// none. Dimensions pass through WGoreDoCalkowitej, while the weight is the single-parcel
        /// weight taken unchanged.
        /// </summary>
        static List<PodpaczkaDPD> GetPodpaczkiZDefinicji(DokumentSubiektGT dokument,
                                                         SubiektGTDoDPDUstawienia ustawienia,
                                                         SUBIEKT_GT.INTERFEJSY.IZwracajacyPozycjeDokumentuSubiektGt
                                                             pozycje, DefinicjePaczekSubiektGtUstawienia ustawieniaDefinicji, AtrybutySubiektGtService atrybutyService)
        {
            var wynik = new List<PodpaczkaDPD>();

            var definicjeService = new DefinicjePaczekSubiektGtService(ustawieniaDefinicji);
            var podpaczkiZDefinicji = definicjeService.GetPodpaczki(dokument, pozycje);
            foreach (var podpaczkaZDef in podpaczkiZDefinicji)
            {
                for (int i = 0; i < podpaczkaZDef.Liczba; i++)
                {
                    var podpaczka = new PodpaczkaDPD();
                    podpaczka.Dlugosc = podpaczkaZDef.Dlugosc.WGoreDoCalkowitej();
                    podpaczka.Wysokosc = podpaczkaZDef.Wysokosc.WGoreDoCalkowitej();
                    podpaczka.Szerokosc = podpaczkaZDef.Szerokosc.WGoreDoCalkowitej();
                    podpaczka.Waga = podpaczkaZDef.WagaPojedynczej;
                    // The description is rebuilt for every parcel from the same document and
                    // settings, so all parcels in one shipment carry the same text.
                    podpaczka.OpisZawartosci = GetOpis(dokument, ustawienia, atrybutyService);
                    wynik.Add(podpaczka);
                }
            }

            return wynik;
        }

        /// <summary>
        /// Every parcel on this path is identical. Dimensions come from the defaults, and weight
        /// comes from either the document's WagaPozycji or DomyslnaWaga.
        /// </summary>
        static List<PodpaczkaDPD> GetPodpaczki(DokumentSubiektGT dokument, SubiektGTDoDPDUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            // Defaults to one parcel when no count attribute is configured.
            var liczbaPaczek = 1;
            if (ustawienia.LiczbaPaczek?.Any() == true)
            {
                // The attribute value replaces the default outright. A value of 0 or less makes
                // the loop below run zero times and returns an empty list.
                liczbaPaczek = atrybuty.GetCalkowita(dokument, ustawienia.LiczbaPaczek);
            }



            var wynik = new List<PodpaczkaDPD>();
            for (int i = 0; i < liczbaPaczek; i++)
            {
                var podpaczka = new PodpaczkaDPD();

                podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
                podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
                podpaczka.Waga = ustawienia.WagaZDokumentu
                                     ? dokument.WagaPozycji
                                     : ustawienia.DomyslnaWaga;
                podpaczka.OpisZawartosci = GetOpis(dokument, ustawienia, atrybuty);
                wynik.Add(podpaczka);
            }

            return wynik;
        }

        /// <summary>
        /// Base insurance is the document value or a fixed default, and it is only ever raised,
        /// never lowered. For example, with Wartosc 500 and a cash-on-delivery amount of 800, the
        /// result is 800 when ZwiekszajUbezpieczenieDoKwotyPobrania is set and 500 otherwise.
        /// </summary>
        static decimal GetUbezpieczenie(DokumentSubiektGT dokument, SubiektGTDoDPDUstawienia ustawieniaPrzetwarzania, decimal kwotaPobrania)
        {
            var ubezpieczenie = ustawieniaPrzetwarzania.UbezpieczenieZKwotyDokumentu
                                    ? dokument.Wartosc
                                    : ustawieniaPrzetwarzania.DomyslnaKwotaUbezpieczenia;
            if (kwotaPobrania > ubezpieczenie && ustawieniaPrzetwarzania.ZwiekszajUbezpieczenieDoKwotyPobrania)
            {
                ubezpieczenie = kwotaPobrania;
            }

            return ubezpieczenie;
        }
    }
}
