/*
 * Builds a courier shipment (UslugaKurierskaType) from a sales document, using the Valrovia24
 * settings plus the shared Allegro settings. Go fills the address, the Allegro link, a random
 * guid, the delivery and handling flags and the mass, then calls the private helpers. The
 * cash-on-delivery amount is computed first because the insurance helper raises its sum to match
 * it. When the document's delivery method is on the pickup-point list, the post office is looked
 * up through placowki, and the recipient address may be replaced with the contractor's main
 * address.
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
    static class SubiektNexoDoAllegroValrovia24
    {
        internal static UslugaKurierskaType Go(
                                    DokumentSubiektNexo dokument,
                                    SubiektNexoDoAllegroValrovia24Ustawienia set,
                                    SubiektNexoDoAllegroPocztaUstawienia ustAllegro,
                                    IPocztaWyszukiwaniePlacowek placowki,
                                    KontoPocztyPolskiej konto)
        {
            var paczka = new UslugaKurierskaType();

            paczka.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            paczka.relatedToAllegro = SubiektNexoDoAllegroPoczta.Konwertuj(dokument, ustAllegro);
            // A new GUID is made on every call, so converting the same document twice gives two
            // different identifiers.
            paczka.guid = Guid.NewGuid().ToString();

            paczka.doreczenie = new DoreczenieUslugaKurierskaType();
            paczka.doreczenie.doRakWlasnych = set.ZaznaczajDoreczenieDoRakWlasnych;
            paczka.doreczenie.po17 = set.ZaznaczajDoreczeniePo17;
            paczka.doreczenie.w90Minut = set.ZaznaczajDoreczenieW90Minut;
            paczka.doreczenie.wGodzinachOd20Do7 = set.ZaznaczajDoreczeczenieWGodzOd20Do7;

            paczka.ostroznie = set.UstawiajOstroznie;
            paczka.ponadgabaryt = set.ZaznaczajPonadgabary;

            paczka.masaSpecified = true;
            // Mass is taken from the document times 1000, truncated (2.5 gives 2500), else from
            // the default weight, else masaSpecified is cleared. With no option chosen, the mass
            // stays marked as specified.
            if (set.WstawiajMaseZDokumentu)
                paczka.masa = (int)(dokument.MasaCalkowita * 1000);
            else if (set.WstawiajMaseDomyslna)
                paczka.masa = set.DomyslnaWaga;
            else if (set.NieWstawiajMasy)
                paczka.masaSpecified = false;
            paczka.termin = set.DomyslnyTermin;
            // Pobranie must be built before insurance. Its amount in hundredths, or 0 when there
            // is no cash on delivery, sets the insurance floor.
            paczka.pobranie = GetPobranie(dokument, set, konto);
            paczka.ubezpieczenie = GetUbezpieczenie(dokument, set, paczka.pobranie?.kwotaPobrania ?? 0);
            paczka.wartosc = GetWartosc(dokument, set);
            paczka.opis = GetOpis(dokument, set);
            paczka.zawartosc = GetZawartosc(dokument, set);

            // Requires both the switch and the document's delivery method on the configured list.
            // Otherwise the shipment keeps the document address and gets no post office item.
            if (set.UstawPunktOdbioruDlaSposobuDostawy &&
                         set.SposobyDostawyZPunktemOdbioru.Contains(dokument.SposobDostawy))
            {
                if (set.PunktOdbioruZAdresuDoWysylki)
                {
                    var nazwa = dokument.AdresDoWysylki.Nazwa;
                    var ulica = dokument.AdresDoWysylki.Ulica;
                    var kodpocztowy = dokument.AdresDoWysylki.KodPocztowy;
                    var miasto = dokument.AdresDoWysylki.Miejscowosc;

                    // The search object gets only the post office lookup, with the other two
                    // arguments null. The chosen office is wrapped into Items as the collection
                    // point.
                    var wybierzPlacowke = new PunktyOdbioruZBazy(placowki, null, null);
                    var odbiorca = wybierzPlacowke.WybierzPlacowke(nazwa, kodpocztowy, ulica, dokument.AdresDoWysylki.GetString());

                    paczka.Items = new object[] { new UrzadWydaniaEPrzesylkiType(odbiorca.Placowka) };
                }
                // Runs after the pickup point branch and overwrites the address set at the top of
                // Go.
                if (set.AdresOdbiorcyZAdresuGlownegoKontrahenta)
                {
                    var kontrahent = WyborAdresu.GlownyKontrahenta(dokument);
                    paczka.adres = KonwerteryPocztyCommon.GetAdres(kontrahent);
                }
            }

            return paczka;
        }

        private static UbezpieczenieType GetUbezpieczenie(DokumentSubiektNexo dokument,
                                                SubiektNexoDoAllegroValrovia24Ustawienia set,
                                                int kwotaPobrania)
        {
            var ubezpieczenie = new UbezpieczenieType();

            // The insurance base is the gross value after discount, else the default amount, else
            // zero.
            decimal kwota = default;
            if (set.WstawiajUbezpieczenieZWartosci)
                kwota = dokument.WartoscBruttoPoRabacie;
            else if (set.WstawiajUbezpieczenieDomyslne)
                kwota = set.DomyslnaKwotaUbezpieczenia;
            // The comparison is in hundredths. A base of 100.00 gives 10000, which is below a
            // collection of 15000, so the insurance becomes 150.00. Fractions below a hundredth
            // are dropped from the comparison.
            if (set.ZwiekszajUbezpieczenieDoPobrania && (int)(kwota * 100) < kwotaPobrania)
                kwota = kwotaPobrania / (decimal)100;

            // A sum of zero or less yields null instead of an empty insurance element.
            if (kwota > 0)
            {
                ubezpieczenie.kwota = kwota;
                ubezpieczenie.rodzaj = set.DomyslnyRodzajUbezpieczenia;
            }
            else ubezpieczenie = null;

            return ubezpieczenie;
        }

        private static PobranieType GetPobranie(DokumentSubiektNexo dokument,
                                    SubiektNexoDoAllegroValrovia24Ustawienia set,
                                    KontoPocztyPolskiej konto)
        {
            var pobranie = new PobranieType();

            if (dokument.CzyPobraniowy)
            {
                // The amount is converted to hundredths and truncated, so 123.456 gives 12345. A
                // document without cash on delivery yields null instead.
                pobranie.kwotaPobrania = (int)(dokument.KwotaPobrania * 100);
                // The account number from these settings wins when it is not blank. Otherwise the
                // postal account's number is used, which is the only place konto is read.
                pobranie.nrb = !string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? set.NumerKontaBankowego :
                                                                  konto.NumerRachunkuBankowego;
                pobranie.sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY;
                pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.WstawiajSprawdzenieZawartosci;
                pobranie.tytulem = set.DomyslnyTytulPrzelewu;
                // The document number is appended after a space, so an empty default title leaves
                // a leading space.
                if (set.WstawiajNumerDokumentuDoTytulu) pobranie.tytulem += " " + dokument.NumerWewnetrznyPelny;
            }
            else pobranie = null;

            return pobranie;
        }

        private static int GetWartosc(DokumentSubiektNexo dokument,
                                                SubiektNexoDoAllegroValrovia24Ustawienia set)
        {
            // The declared value is the gross value after discount in hundredths, or the
            // configured default as is. The "no value" option and no option at all both give 0.
            if (set.WstawiajWartoscZWartosci)
                return (int)(dokument.WartoscBruttoPoRabacie * 100);
            else if (set.WstawiajDomyslna)
                return set.DomyslnaWartosc;
            else if (set.NieWstawiajWartosci)
                return 0;
            return 0;
        }

        private static string GetOpis(DokumentSubiektNexo dokument,
                                                SubiektNexoDoAllegroValrovia24Ustawienia set)
        {
            // The description joins the constant text, internal number and external number with "
            // ; ", skipping a blank constant.
            var listaStrasfa = new List<string>();

            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
                listaStrasfa.Add(set.StalyOpisZawartosci);
            if (set.WstawiajNumerDokumentuDoOpisu) listaStrasfa.Add(dokument.NumerWewnetrznyPelny);
            if (set.WstawiajNumerOryginaluDoOpisu) listaStrasfa.Add(dokument.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(listaStrasfa, " ; ");
        }

        private static string GetZawartosc(DokumentSubiektNexo dokument,
                                                SubiektNexoDoAllegroValrovia24Ustawienia set)
        {
            // Contents follow the same pattern with their own constant text and flags.
            var listaStrasfa = new List<string>();

            if (!string.IsNullOrWhiteSpace(set.StalaZawartosc))
                listaStrasfa.Add(set.StalaZawartosc);
            if (set.WstawiajNumerDokumentuDoZawartosci) listaStrasfa.Add(dokument.NumerWewnetrznyPelny);
            if (set.DodajNumerOryginaluDoZawartosci) listaStrasfa.Add(dokument.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(listaStrasfa, " ; ");
        }
    }
}
