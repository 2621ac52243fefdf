/*
 * Builds a Raben shipment list from one WF-MAG document. Konwertuj takes the sender, loading
 * address and pickup hours from the carrier account and fixed choices from the settings. It reads
 * text fields through AtrybutyWfMagService from the attribute lists named in the settings, then
 * calls GetAdresRaben for both delivery addresses and GetPaczki for the parcel list.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.MODEL.ADRESY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;

namespace DorvaTor.WFMAG.DO_RABEN
{
    public class WfMagDoRaben
    {
        /// <summary>
        /// Static entry point: dokument, ustawienia and konto are dereferenced without checks, so
        /// none may be null, and dokument.MiejsceDostawy is read once for each address.
        /// </summary>
        public static ListRaben Konwertuj(DokumentWfMag dokument, WfMagDoRabenUstawienia ustawienia, KontoRaben konto)
        {
            var atrybuty = new AtrybutyWfMagService();
            var wynik = new ListRaben();
            wynik.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Raben;
            wynik.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            wynik.Nadawca = SerializacjaXml.KlonujSerializujac<PartnerRaben>(konto.Nadawca);
            wynik.AdresZaladunku = SerializacjaXml.KlonujSerializujac<PartnerRaben>(konto.AdresZaladunku);
            // GetAdresRaben creates a new PartnerRaben on each call, so the recipient and the
            // unloading address carry equal data but are separate objects.
            wynik.Odbiorca = GetAdresRaben(dokument);
            wynik.AdresRozladunku = GetAdresRaben(dokument);

            // Both ends of the pickup window are worked out against the same cut-off hour from the
            // account; only the hour passed first differs.
            wynik.PlanowanePodjecieStart = GodzinyPodjeciaRabenHelper.Wyznacz(konto.GodzinaPodjeciaOd, konto.GodzinaGranicznaPodjecia);
            wynik.PlanowanePodjecieKoniec = GodzinyPodjeciaRabenHelper.Wyznacz(konto.GodzinaPodjeciaDo, konto.GodzinaGranicznaPodjecia);
            wynik.Uslugi.KwotaPobrania = dokument.KwotaPobrania;

            wynik.Uslugi.KwotaPobraniaWaluta = dokument.Waluta;
            // An empty, null or whitespace-only currency falls back to PLN for the
            // cash-on-delivery amount, so a Waluta of "  " becomes "PLN".
            if (string.IsNullOrWhiteSpace(dokument.Waluta))
            {
                wynik.Uslugi.KwotaPobraniaWaluta = "PLN";
            }
            wynik.NumerFaktury = atrybuty.GetTekst(dokument, ustawienia.NumerFaktury);
            wynik.ReferencjaPrzesylkii = atrybuty.GetTekst(dokument, ustawienia.ReferencjaPrzesylki);
            // With no Incoterm configured, an empty string is stored rather than null.
            wynik.Incoterms = ustawienia.KodIncoterm?.Nazwa??string.Empty;
            wynik.NumerWZ = atrybuty.GetTekst(dokument, ustawienia.NumerWz);
            wynik.NumerZamowieniaOdbiorcy = atrybuty.GetTekst(dokument, ustawienia.NumerZamowieniaOdbiorcy);
            wynik.RodzajPrzesylki = ustawienia.RodzajPrzesylki;
            wynik.TypProduktu = ustawienia.TypProduktu;
            wynik.InstrukcjaTransportu= atrybuty.GetTekst(dokument, ustawienia.InstrukcjaTransportu);
            wynik.InstrukcjePodjecia = atrybuty.GetTekst(dokument, ustawienia.InstrukcjaPodjecia);
            wynik.RodzajZabezpieczen = atrybuty.GetTekst(dokument, ustawienia.RodzajZabezpieczenia);
            wynik.Podpaczki = GetPaczki(dokument, ustawienia, atrybuty);
            return wynik;
        }
        /// <summary>
        /// Returns a list holding exactly one parcel. Dimensions, goods type, pallet places and
        /// packaging come from the settings; only weight and description are read from document
        /// attributes.
        /// </summary>
        static List<PodpaczkaRaben> GetPaczki(DokumentWfMag dokument, WfMagDoRabenUstawienia ustawienia, AtrybutyWfMagService atrybuty)
        {
            var wynik = new List<PodpaczkaRaben>();
            var paczka = new PodpaczkaRaben();
            paczka.Waga = atrybuty.GetRzeczywista(dokument, ustawienia.Waga);
            paczka.Dlugosc = ustawienia.Wymiary.Dlugosc;
            paczka.Szerokosc = ustawienia.Wymiary.Szerokosc;
            paczka.Wysokosc = ustawienia.Wymiary.Wysokosc;
            // With no goods type set, the name is left null.
            paczka.TypTowaru = ustawienia.TypTowaru?.Nazwa;
            paczka.MiejscPaletowych = ustawienia.IloscMiejscaPaletowego;
            paczka.Opis = atrybuty.GetTekst(dokument, ustawienia.OpisTowaru);
            paczka.KodOpakowania = ustawienia.TypOpakowania;
            paczka.LiczbaJednostekTransportowych = 1;//DOMYSLNIE
            paczka.LiczbaOpakowan = 1;//DOMYSLNIE
            // The document currency is taken as it is, with no PLN fallback, so a blank currency
            // stays blank here.
            paczka.WartoscWaluta = dokument.Waluta;
            wynik.Add(paczka);
            return wynik;
        }
        /// <summary>
        /// Maps the delivery place field by field: the company name becomes the partner name, the
        /// recipient name becomes the contact person, and the whole UlicaNrDom line goes into
        /// Adres.
        /// </summary>
        static PartnerRaben GetAdresRaben(DokumentWfMag dokument)
        {
            WyznaczonyAdresDostawyWfMag adres = dokument.MiejsceDostawy;

            var result= new PartnerRaben()
            {
                Nazwa = adres.NazwaFirmy,
                OsobaKontaktowa = adres.NazwaOdbiorcy,
                Telefon = adres.Telefon,
                Email = adres.Email,
                KodKraju = adres.KodKraju,
                KodPocztowy = adres.KodPocztowy,
                Miasto = adres.Miejscowosc,
                Adres = adres.UlicaNrDom
                
            };

            return result;
        }
    }
}
