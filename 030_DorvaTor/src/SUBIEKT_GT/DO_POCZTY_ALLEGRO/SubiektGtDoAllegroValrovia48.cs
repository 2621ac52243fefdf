/*
 * Converts a Subiekt GT document into a Poczta Polska business parcel linked to Allegro, with the
 * choices driven by two settings objects and an account. Konwertuj is the entry point: it fills
 * size, weight, fragile flag, cash on delivery, insurance, address, declared value and
 * description, then may attach a pickup office. The private helpers each compute one field from
 * the same document and settings and keep no shared state. The pickup office is found from the
 * document notes, the delivery address or a custom field, through a PunktyOdbioruZBazy built over
 * the given office search.
 */
using DorvaTor.External.Allegro;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.DO_POCZTY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    public class SubiektGtDoAllegroValrovia48
    {
        /// <summary>
        /// Steps run in a fixed order: the address is set before the pickup-office search because
        /// the delivery-address branch overwrites it with the contractor's main address.
        /// </summary>
        public static PrzesylkaBiznesowaType Konwertuj(DokumentSubiektGT dokument, SubiektGtDoAllegroValrovia48Ustawienia ustawienia, SubiektGtDoAllegroPocztaUstawienia ustawieniaAllegro, IPocztaWyszukiwaniePlacowek placowki, KontoPocztyPolskiej konto)
        {
            PrzesylkaBiznesowaType przesylka = new PrzesylkaBiznesowaType();
            przesylka.relatedToAllegro = SubiektGtDoAllegroPoczta.Get(dokument, ustawieniaAllegro);

            #region Waga i gabaryt
            // When the flag is off, gabaryt keeps whatever default PrzesylkaBiznesowaType gives
            // it.
            if (ustawienia.UstawiajGabaryt)
            {
                przesylka.gabaryt = ustawienia.DomyslnyGabaryt;
            }
            // The document weight is multiplied by 1000 and truncated, so 1.2345 becomes 1234. A
            // zero or negative weight falls through to the default weight.
            if (ustawienia.WstawiajWageZDokumentu && dokument.WagaPozycji > 0)
            {
                przesylka.masa = (int)(dokument.WagaPozycji * 1000);
                przesylka.masaSpecified = true;
            }
            else if (ustawienia.UstawiajWageDomyslna)
            {
                // The default weight is copied without scaling, so it must already be in the same
                // unit as the scaled document weight.
                przesylka.masa = ustawienia.DomyslnaWaga;
                przesylka.masaSpecified = true;
            }
            else
            {
                // masaSpecified follows the XmlSerializer "Specified" pattern: when it is false,
                // masa is not written out at all.
                przesylka.masaSpecified = false;
            }
            #endregion

            #region Ostroznie
            przesylka.ostroznie = ustawienia.ZaznaczOstroznie;
            #endregion            

            #region Pobranie
            // The COD amount is converted to grosze and truncated: 123.456 becomes 12345. Zero, a
            // negative amount, or anything below 0.01 gives 0, so no COD block is created.
            Int32 pobranieKwotaGrosze = (Int32)(dokument.KwotaPobrania * 100);
            if (pobranieKwotaGrosze > 0)
            {
                przesylka.pobranie = new PobranieType();
                przesylka.pobranie.kwotaPobrania = pobranieKwotaGrosze;
                // A non-blank account number in the settings takes precedence over the postal
                // account's bank account.
                przesylka.pobranie.nrb = !String.IsNullOrWhiteSpace(ustawienia.NumerKontaBankowego) ? ustawienia.NumerKontaBankowego : konto.NumerRachunkuBankowego;
                przesylka.pobranie.sposobPobrania = Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType.PRZEKAZ;
                przesylka.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = ustawienia.SprawdzanieZawartosciPrzezOdbiorce;
                przesylka.pobranie.tytulem = GetTytulPobrania(dokument, ustawienia);
            }
            else
            {
                przesylka.pobranie = null;
            }
            #endregion

            #region Ubezpieczenie
            // The insurance amount stays in currency units, not grosze, unlike the COD amount and
            // the declared value.
            decimal ubezpieczenie = GetkwotaUbezpieczenia(dokument, ustawienia);
            if (ubezpieczenie > 0)
            {
                przesylka.ubezpieczenie = new UbezpieczenieType();
                przesylka.ubezpieczenie.rodzaj = ustawienia.RodzajUbezpieczenia;
                przesylka.ubezpieczenie.kwota = ubezpieczenie;
            }
            else
            {
                przesylka.ubezpieczenie = null;
            }
            #endregion

            // This address can still be replaced further down when the pickup office is taken from
            // the delivery address.
            przesylka.adres = KonwerteryPocztyCommon.GetAdres(dokument.AdresDostawy);           
            przesylka.wartosc = GetWartosc(dokument, ustawienia);
            // A new GUID is made on every call, so converting the same document twice gives two
            // different parcel identifiers.
            przesylka.guid = System.Guid.NewGuid().ToString();
            przesylka.opis = GetOpis(dokument, ustawienia);

            #region Wyszukiwanie punktu odbioru z pola Uwagi, Adres dostawy lub z pola wlasnego
            // The three search sources are tried in order and only one runs. Once a branch's
            // condition matches, the later ones are skipped even if that branch finds no office.
            if (ustawienia.SzukajPunktuOdbioruWUwagach && !String.IsNullOrWhiteSpace(dokument.Uwaga) && dokument.Uwaga.Contains(ustawienia.IdentyfikatorPunktuOdbioru))
            {
                PunktyOdbioruZBazy punktyOdbioru = new PunktyOdbioruZBazy(placowki, null, null);
                PlacowkaOdbioruPrzesylkiPoczty placowkaOdbioru = punktyOdbioru.WybierzPlacowkeOdbioru(dokument.Uwaga,ustawienia.RegexNazwyPunktuOdbioruZUwag, ustawienia.RegexAdresuPunktuOdbioruZUwag, ustawienia.RegexKoduPlacowkiOdbioruZUwag, ustawienia.RegexMiastaPlacowkiOdbioruZUwag, dokument.NumerPelny);

                // Items holds the pickup office, replacing any earlier value.
                przesylka.Items = new Object[] { new UrzadWydaniaEPrzesylkiType(placowkaOdbioru.Placowka) };
            }
            else if (ustawienia.SzukajPunktuOdbioruWAdresieDostawy && !String.IsNullOrWhiteSpace(dokument.Uwaga) && dokument.Uwaga.Contains(ustawienia.IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag))
            {
                // Takes the first delivery-type address; FirstOrDefault gives null when there is
                // none, and then no pickup office is searched.
                INTERFEJSY.AdresSubiektGt adresDostawy = dokument.Adresy.Where(a => a.Typ == ENUMS.TypAdresuSubiektGT.Dostawy).FirstOrDefault();

                //Zamieniam na adres, nie na punkt odbioru
                przesylka.adres = KonwerteryPocztyCommon.GetAdresGlownyKontrahenta(dokument);

                if (adresDostawy != null)
                {
                    // The full address text is passed along with the name, postal code and street,
                    // so the office lookup can work from any of them.
                    String adresTekst = adresDostawy.GetAddressString();

                    PunktyOdbioruZBazy punktyOdbioru = new PunktyOdbioruZBazy(placowki, null, null);
                    PlacowkaOdbioruPrzesylkiPoczty placowkaOdbioru = punktyOdbioru.WybierzPlacowke(adresDostawy.Nazwa, adresDostawy.KodPocztowy, adresDostawy.Ulica, adresTekst);

                    przesylka.Items = new Object[] { new UrzadWydaniaEPrzesylkiType(placowkaOdbioru.Placowka) };
                }
            }
            else if (ustawienia.SzukajPunktuOdbioruWPoluWlasnym)
            {
                // The custom field holding the pickup point is chosen by document type. The first
                // configured match is used; with none, no office is set.
                INTERFEJSY.PoleWlasneSubiektGT pole = ustawienia.PolaWlasneZPunktemOdbioru.Where(x => x.TypDokumentu == dokument.TypDokumentu).FirstOrDefault();
                if (pole != null)
                {
                    String wartoscPolaWlasnego = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);

                    if (!String.IsNullOrWhiteSpace(wartoscPolaWlasnego))
                    {
                        PunktyOdbioruZBazy punktyOdbioru = new PunktyOdbioruZBazy(placowki, null, null);
                        PlacowkaOdbioruPrzesylkiPoczty placowkaOdbioru = new PlacowkaOdbioruPrzesylkiPoczty();

                        // The first attempt reads an office identifier through a single regex. If
                        // that yields null, the name, address, code and city regexes are tried
                        // instead.
                        placowkaOdbioru = punktyOdbioru.WybierzPlacowke(wartoscPolaWlasnego, ustawienia.RegexIdPunktuOdbioruZPolaWlasnego);

                        if (placowkaOdbioru != null)
                        {
                            przesylka.Items = new Object[] { new UrzadWydaniaEPrzesylkiType(placowkaOdbioru.Placowka) };
                        }
                        else
                        {
                            placowkaOdbioru = punktyOdbioru.WybierzPlacowkeOdbioru(wartoscPolaWlasnego, ustawienia.RegexNazwyPunktuOdbioruZPolaWlasnego, ustawienia.RegexAdresuPunktuOdbioruZPolaWlasnego, ustawienia.RegexKoduPlacowkiOdbioruZPolaWlasnego, ustawienia.RegexMiastaPlacowkiOdbioruZPolaWlasnego, dokument.NumerPelny);

                            przesylka.Items = new Object[] { new UrzadWydaniaEPrzesylkiType(placowkaOdbioru.Placowka) };
                        }                        
                    }
                }
            }
            #endregion

            return przesylka;
        }

        /// <summary>
        /// Builds the description from the fixed text (only when not blank), then the full, source,
        /// final and original document numbers, then attribute text. Each part is added only if its
        /// flag is set, in that order, and the parts are joined with " ; ".
        /// </summary>
        private static String GetOpis(DokumentSubiektGT dokument, SubiektGtDoAllegroValrovia48Ustawienia ustawienia)
        {
            List<String> tekst = new List<String>();

            if (!String.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                tekst.Add(ustawienia.StalyOpisZawartosci);
            }

            if (ustawienia.DodajNumerDokumentuDoOpisu)
            {
                tekst.Add(dokument.NumerPelny);
            }

            if (ustawienia.DodajNumerZrodlowyDoOpisu)
            {
                tekst.Add(dokument.NumerZrodlowy);
            }

            if (ustawienia.DodajNumerKoncowyDoOpisu)
            {
                tekst.Add(dokument.NumerKoncowy);
            }

            if (ustawienia.DodajNumerOryginaluDoOpisu)
            {
                tekst.Add(dokument.NumerOryginalu);
            }

            // "?.Any() == true" treats a null attribute list the same as an empty one, so no
            // attribute service is created.
            if (ustawienia.AtrybutyDoOpisu?.Any() == true)
            {
                AtrybutySubiektGtService atrybutySubiektGtService = new AtrybutySubiektGtService();
                String atrybuty = atrybutySubiektGtService.GetTekst(dokument, ustawienia.AtrybutyDoOpisu);
                tekst.Add(atrybuty);
            }

            return ModelSTD.UTILS.Laczenie.ZlaczStringi(tekst, " ; ");
        }

        /// <summary>
        /// Picks either the document value or the default letter value, optionally raises it to the
        /// COD amount, and returns grosze. For example, value 80 with COD 120 and the raise flag on
        /// gives 120, returned as 12000.
        /// </summary>
        private static Int32 GetWartosc(DokumentSubiektGT dokument, SubiektGtDoAllegroValrovia48Ustawienia ustawienia)
        {
            decimal wartosc = 0;

            if (ustawienia.WartoscZWartosci)
            {
                wartosc = dokument.Wartosc;
            }
            else
            {
                wartosc = ustawienia.DomyslnaWartoscListu;
            }

            if (ustawienia.ZwiekszajWartoscDoKwotyPobrania && dokument.KwotaPobrania > wartosc)
            {
                wartosc = dokument.KwotaPobrania;
            }

            // The cast truncates fractions of a grosz, for example 10.005 becomes 1000.
            return (Int32)(wartosc * 100);
        }

        /// <summary>
        /// Works like GetWartosc but returns currency units unscaled. For example, a default of 50
        /// with COD 200 and the raise flag on returns 200. A result of 0 or less means the parcel
        /// gets no insurance.
        /// </summary>
        private static decimal GetkwotaUbezpieczenia(DokumentSubiektGT dokument, SubiektGtDoAllegroValrovia48Ustawienia ustawienia)
        {
            decimal ubezpieczenie = 0;

            if (ustawienia.UbezpieczenieZWartosci)
            {
                ubezpieczenie = dokument.Wartosc;
            }
            else
            {
                ubezpieczenie = ustawienia.DomyslnaKwotaUbezpieczenia;
            }

            if (ustawienia.ZwiekszajUbezpieczenieDoKwotyPobrania && dokument.KwotaPobrania > ubezpieczenie)
            {
                ubezpieczenie = dokument.KwotaPobrania;
            }

            return ubezpieczenie;
        }

        /// <summary>
        /// The fixed title text is always added first, even when blank, unlike the description. The
        /// document number and attribute text follow when enabled, joined with " ; ".
        /// </summary>
        private static String GetTytulPobrania(DokumentSubiektGT dokument, SubiektGtDoAllegroValrovia48Ustawienia ustawienia)
        {
            List<String> tekst = new List<String>();

            tekst.Add(ustawienia.StalyTekstTytulu);

            if (ustawienia.DodajNumerDokumentuDoTytulu)
            {
                tekst.Add(dokument.NumerPelny);
            }

            if (ustawienia.AtrybutyDoTytulu?.Any() == true)
            {
                AtrybutySubiektGtService atrybutySubiektGtService = new AtrybutySubiektGtService();
                String atrybuty = atrybutySubiektGtService.GetTekst(dokument, ustawienia.AtrybutyDoTytulu);
                tekst.Add(atrybuty);
            }

            return ModelSTD.UTILS.Laczenie.ZlaczStringi(tekst, " ; ");
        }
    }
}
