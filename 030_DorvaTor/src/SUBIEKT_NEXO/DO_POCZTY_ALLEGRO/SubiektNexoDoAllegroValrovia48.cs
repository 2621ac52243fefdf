/*
 * Builds a business parcel (PrzesylkaBiznesowaType) from a sales document, using the Valrovia48
 * settings and the shared Allegro settings. It follows the Valrovia24 conversion: address and
 * Allegro link, optional size class, mass, cash on delivery computed before insurance, declared
 * value, description, and the same pickup-point and main-address handling. It sets no guid,
 * delivery flags or contents text, and it takes the declared value from the net amount, not the
 * gross.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_POCZTY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    static class SubiektNexoDoAllegroValrovia48
    {
        internal static PrzesylkaBiznesowaType Go(
                                    DokumentSubiektNexo dokument, SubiektNexoDoAllegroValrovia48Ustawienia set,
                                    SubiektNexoDoAllegroPocztaUstawienia setAllegro,
                                    IPocztaWyszukiwaniePlacowek placowki,
                                    KontoPocztyPolskiej konto)
        {
            var paczka = new PrzesylkaBiznesowaType();

            paczka.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            paczka.relatedToAllegro = SubiektNexoDoAllegroPoczta.Konwertuj(dokument, setAllegro);

            // Gabaryt is set only when enabled. Otherwise the field keeps the new object's value.
            if (set.UstawiajGabaryt)
                paczka.gabaryt = set.DomyslnyGabaryt;
            paczka.masaSpecified = true;
            // Mass is taken from the document times 1000, truncated (0.75 gives 750), else from
            // the default weight, else masaSpecified is cleared. With no option chosen, the mass
            // stays marked as specified.
            if (set.WstawiajMaseZDokumentu)
                paczka.masa = (int)(dokument.MasaCalkowita * 1000);
            else if (set.WstawiajWageDomyslna)
                paczka.masa = set.DomyslnaWaga;
            else if (set.NieWstawiajWagi)
                paczka.masaSpecified = false;

            paczka.ostroznie = set.UstawiajOstroznie;
            // Pobranie comes first because its amount in hundredths, or 0 without cash on
            // delivery, is the insurance floor.
            paczka.pobranie = GetPobranie(dokument, set, konto);
            paczka.ubezpieczenie = GetUbezpieczenie(dokument, set, paczka.pobranie?.kwotaPobrania ?? 0);
            paczka.wartosc = GetWartosc(dokument, set);
            paczka.opis = GetOpis(dokument, set);
            // Pickup point handling needs both the switch and the document's delivery method on
            // the configured list.
            if (set.UstawPunktOdbioruDlaSposobuDostawy &&
                        set.SposobyDostawyZPunktemOdbioru.Contains(dokument.SposobDostawy))
            {
                if (set.PunktOdbioruZAdresuDoWysylki)
                {
                    var nazwa = dokument.AdresDoWysylki.Nazwa;
                    var ulica = dokument.AdresDoWysylki.Ulica;
                    var kodpocztowy = dokument.AdresDoWysylki.KodPocztowy;

                    // Only the post office search is supplied. The office returned by
                    // WybierzPlacowke becomes the single element of Items.
                    var wybierzPlacowke = new PunktyOdbioruZBazy(placowki, null, null);
                    var odbiorca = wybierzPlacowke.WybierzPlacowke(nazwa, kodpocztowy, ulica, dokument.AdresDoWysylki.GetString());

                    paczka.Items = new object[] { new UrzadWydaniaEPrzesylkiType(odbiorca.Placowka) };
                }
                // Runs after the pickup point branch and replaces the address set at the top of
                // Go.
                if (set.AdresOdbiorcyZAdresuGlownegoKontrahenta)
                {
                    var kontrahent = WyborAdresu.GlownyKontrahenta(dokument);
                    paczka.adres = KonwerteryPocztyCommon.GetAdres(kontrahent);
                }
            }

            return paczka;
        }

        private static string GetOpis(DokumentSubiektNexo dokument, SubiektNexoDoAllegroValrovia48Ustawienia set)
        {
            var listaStrasfa = new List<string>();

            // Description parts come in this order: constant text if not blank, internal number,
            // then external number. Here the external number is controlled by
            // DodajNumerOryginaluDoZawartosci.
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
                listaStrasfa.Add(set.StalyOpisZawartosci);
            if (set.WstawiajNumerDokumentuDoOpisu) listaStrasfa.Add(dokument.NumerWewnetrznyPelny);
            if (set.DodajNumerOryginaluDoZawartosci) listaStrasfa.Add(dokument.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(listaStrasfa, " ; ");
        }

        private static int GetWartosc(DokumentSubiektNexo dokument, SubiektNexoDoAllegroValrovia48Ustawienia set)
        {
            // The net value after discount is converted to hundredths and truncated, so 99.999
            // gives 9999. The default is returned as is, and every other case gives 0.
            if (set.WstawiajWartoscZWartosci)
                return (int)(dokument.WartoscNettoPoRabacie * 100);
            else if (set.WstawiajDomyslna)
                return set.DomyslnaWartosc;
            else if (set.NieWstawiajWartosci)
                return 0;
            return 0;
        }

        private static UbezpieczenieType GetUbezpieczenie(DokumentSubiektNexo dokument,
                                                SubiektNexoDoAllegroValrovia48Ustawienia set, int kwotaPobrania)
        {
            var ubezpieczenie = new UbezpieczenieType();

            decimal kwota = default;
            if (set.WstawiajUbezpieczenieZWartosci)
                kwota = dokument.WartoscBruttoPoRabacie;
            else if (set.WstawiajUbezpieczenieDomyslne)
                kwota = set.DomyslnaKwotaUbezpieczenia;
            // Uses the same comparison in hundredths as the courier variant. A base of 50.00
            // (5000) against a collection of 8000 raises the insurance to 80.00, and a final sum
            // of zero or less returns null.
            if (set.ZwiekszajUbezpieczenieDoPobrania && (int)(kwota * 100) < kwotaPobrania)
                kwota = kwotaPobrania / (decimal)100;

            if (kwota > 0)
            {
                ubezpieczenie.kwota = kwota;
                ubezpieczenie.rodzaj = set.DomyslnyRodzajUbezpieczenia;
            }
            else ubezpieczenie = null;

            return ubezpieczenie;
        }

        private static PobranieType GetPobranie(DokumentSubiektNexo dokument,
                                                SubiektNexoDoAllegroValrovia48Ustawienia set,
                                                KontoPocztyPolskiej konto)
        {
            var pobranie = new PobranieType();

            if (dokument.CzyPobraniowy)
            {
                // The amount is converted to hundredths and truncated. The account from settings
                // is used when it is not blank, else the postal account's number. When enabled,
                // the document number is appended to the title after a space.
                pobranie.kwotaPobrania = (int)(dokument.KwotaPobrania * 100);
                pobranie.nrb = !string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? set.NumerKontaBankowego :
                                                                  konto.NumerRachunkuBankowego;
                pobranie.sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY;
                pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.WstawiajSprawdzenieZawartosci;
                pobranie.tytulem = set.DomyslnyTytulPrzelewu;
                if (set.WstawiajNumerDokumentuDoTytulu) pobranie.tytulem += " " + dokument.NumerWewnetrznyPelny;
            }
            else pobranie = null;

            return pobranie;
        }
    }
}
