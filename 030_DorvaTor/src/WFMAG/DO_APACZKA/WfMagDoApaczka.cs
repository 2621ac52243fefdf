/*
 * Builds an Apaczka shipment order from one WF-MAG document. Go copies fixed values from the
 * export settings and the account, and reads the document-specific ones (pickup point, reference,
 * contents, weight, value) from document attributes named in the settings. It does so through one
 * AtrybutyWfMagService created per call and shared with GetPaczki. The recipient comes from the
 * document's delivery address. The class keeps no state between calls.
 */
using DorvaTor.External.Apaczka;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.WFMAG.MODEL.ADRESY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DorvaTor.WFMAG.DO_APACZKA
{
    public static class WfMagDoApaczka
    {
        public static ListApaczka Go(DokumentWfMag dokument, WfMagDoApaczkaUstawienia ustawienia, KontoApaczka konto, MetodaEksportuEnum metoda)
        {
            var atrybutyService = new AtrybutyWfMagService();

            var listApaczka = new ListApaczka();
            listApaczka.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            listApaczka.MetodaEksportu = metoda;

            // The courier service is the first one returned for the export method; an empty result
            // leaves the default value in UslugaKurierska.
            var uslugiZamowienia = UslugaKurieraApaczka.GetUslugaPoMetodzie(metoda);
            listApaczka.UslugaKurierska = uslugiZamowienia.FirstOrDefault();

            // The sender is taken through KlonujSerializujac instead of assigning
            // konto.DaneNadawcy directly.
            listApaczka.Nadawca = SerializacjaXml.KlonujSerializujac(konto.DaneNadawcy);
            listApaczka.Odbiorca = GetOdbiorca(dokument, ustawienia);
            // The sending point is the same for every document, while the receiving point is read
            // per document from the attribute chosen in the settings.
            listApaczka.Punkty.Nadania = ustawienia.PunktNadania;
            listApaczka.Punkty.Odbioru = atrybutyService.GetTekst(dokument, ustawienia.PunktOdbioru);

            // GetPaczki always yields exactly one parcel, so every order has a single subparcel.
            listApaczka.Podpaczki = GetPaczki(dokument, ustawienia, atrybutyService);

            listApaczka.Pobranie = new PobranieApaczka();
            listApaczka.Pobranie.Kwota = dokument.KwotaPobrania;
            listApaczka.Pobranie.NumerKonta = ustawienia.NumerRachunkuBankowego;

            listApaczka.NumerReferencyjny = atrybutyService.GetTekst(dokument, ustawienia.NumerReferencyjny);
            listApaczka.OpisZawartosci = atrybutyService.GetTekst(dokument, ustawienia.OpisZawartosci);

            listApaczka.Uslugi = new UslugiZamowieniaApaczka(ustawienia.Uslugi);

            listApaczka.Odbior = new OdbiorApaczka();

            // The pickup date is computed from the date rule stored in the settings, not taken
            // from the document; only the hour range is copied as is.
            var wyznaczenieDaty = new WyznaczenieDatyService(ustawienia.DataOdbioru);
            listApaczka.Odbior.Data = wyznaczenieDaty.Wyznacz();

            listApaczka.Odbior.GodzinaOd = ustawienia.GodzinaOdbioruOd;
            listApaczka.Odbior.GodzinaDo = ustawienia.GodzinaOdbioruDo;

            listApaczka.PowiadomieniaDoListu = new PowiadomieniaApaczka();

            return listApaczka;
        }

        static System.Collections.Generic.List<PodpaczkaApaczka> GetPaczki(DokumentWfMag dokument, WfMagDoApaczkaUstawienia ustawienia, AtrybutyWfMagService atrybuty)
        {
            // Weight and value come from real-number attributes of the document, while type,
            // dimensions and the large or non-standard flags are the same for every document
            // exported with these settings.
            var podpaczka = new PodpaczkaApaczka();
            podpaczka.Waga = atrybuty.GetRzeczywista(dokument, ustawienia.Waga);
            podpaczka.Typ = ustawienia.DomyslnyTypPaczki;
            podpaczka.Dlugosc = ustawienia.Wymiary.Dlugosc;
            podpaczka.Szerokosc = ustawienia.Wymiary.Szerokosc;
            podpaczka.Wysokosc = ustawienia.Wymiary.Wysokosc;
            podpaczka.CzyDuzaPaczka = ustawienia.ZaznaczDuzaPaczka;
            podpaczka.CzyNietypowa = ustawienia.ZaznaczNietypowaPaczka;
            podpaczka.Wartosc = atrybuty.GetRzeczywista(dokument, ustawienia.Wartosc);

            return new System.Collections.Generic.List<PodpaczkaApaczka> { podpaczka };
        }

        static KontrahentApaczka GetOdbiorca(DokumentWfMag dokument, WfMagDoApaczkaUstawienia ustawienia)
        {
            var kontrahent = new KontrahentApaczka();
            var adres = dokument.MiejsceDostawy;
            kontrahent.Nazwa = adres.NazwaFirmy;
            kontrahent.OsKontaktowa = adres.NazwaOdbiorcy;

            // An empty or null recipient name falls back to the configured default contact person.
            if (string.IsNullOrEmpty(kontrahent.OsKontaktowa))
            {
                kontrahent.OsKontaktowa = ustawienia.DomyslnaOsobaKontaktowa;
            }

            kontrahent.Email = adres.Email;
            kontrahent.Telefon = adres.Telefon;
            kontrahent.Adres1 = adres.UlicaNrDom;
            // The second address line and the state code are always sent empty; the street and
            // house number go whole into Adres1.
            kontrahent.Adres2 = string.Empty;
            kontrahent.Miejscowosc = adres.Miejscowosc;
            kontrahent.KodPocztowy = adres.KodPocztowy;
            kontrahent.KodStanu = string.Empty;

            // The country is matched by its code against the KrajeApaczka list; an unmatched code
            // leaves Kraj at its default value.
            kontrahent.Kraj = KrajeApaczka.Instance.GetKraje()
                .FirstOrDefault(x => x.Kod == adres.KodKraju);

            return kontrahent;
        }
    }
}
