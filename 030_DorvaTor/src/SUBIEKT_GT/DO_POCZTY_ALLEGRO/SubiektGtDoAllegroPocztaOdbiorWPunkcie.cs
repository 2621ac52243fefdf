/*
 * Builds a Poczta Polska business parcel for pickup at a point from one Subiekt GT document, using
 * the pickup-point settings plus the shared Allegro settings. Konwertuj sets the size, weight,
 * cash-on-delivery, insurance, declared value, description and recipient address first. It then
 * runs the first enabled pickup-point lookup: from the remarks, the delivery address, a custom
 * field, an id in a custom field, or a document attribute. When a point is found, the parcel gets
 * the issuing office in Items and its address is overlaid with the point's data. The private
 * helpers are pure calculations over the document and settings.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.DO_POCZTY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Stateless converter: every member is static and nothing is kept between calls.
    /// </summary>
    public class SubiektGtDoAllegroPocztaOdbiorWPunkcie
    {
        /// <summary>
        /// The parcel is filled in a fixed order: plain fields first, then the address, then the
        /// pickup-point lookup, which can overwrite that address. Lookups that cannot resolve a
        /// required point throw Komunikat exceptions instead of returning a partial parcel.
        /// </summary>
        public static PrzesylkaBiznesowaType Konwertuj(DokumentSubiektGT dokument,
            SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia ustawienia,
            SubiektGtDoAllegroPocztaUstawienia ustawieniaAllegro,
            IPocztaWyszukiwaniePlacowek placowki,
            KontoPocztyPolskiej konto)
        {

            PrzesylkaBiznesowaType przesylkaBiznesowa = new PrzesylkaBiznesowaType();
            // The Allegro link data comes only from the separate Allegro settings object, not from
            // the pickup-point settings.
            przesylkaBiznesowa.relatedToAllegro = SubiektGtDoAllegroPoczta.Get(dokument, ustawieniaAllegro);


            // When this flag is off, gabaryt is left at whatever the new parcel object starts
            // with.
            if (ustawienia.UstawiajGabaryt)
            {
                przesylkaBiznesowa.gabaryt = ustawienia.DomyslnyGabaryt;
            }

            // The document weight is used only when the option is on and the weight is positive;
            // it is multiplied by 1000 and truncated, so 1.2345 becomes 1234.
            if (ustawienia.WstawiajWageZDokumentu && dokument.WagaPozycji > 0)
            {
                przesylkaBiznesowa.masa = (int)(dokument.WagaPozycji * 1000);
                przesylkaBiznesowa.masaSpecified = true;
            }
            else
            {
                // Fallback for a disabled option or a zero or negative document weight: use the
                // configured default as is, with no scaling.
                if (ustawienia.UstawiajWageDomyslna == true)
                {
                    przesylkaBiznesowa.masa = ustawienia.DomyslnaWaga;
                    przesylkaBiznesowa.masaSpecified = true;
                }
                else
                {
                    // Marks the weight as not given, so the masa value is not flagged for use.
                    przesylkaBiznesowa.masaSpecified = false;
                }
            }

            przesylkaBiznesowa.ostroznie = ustawienia.ZaznaczOstroznie;

            // The amount is scaled by 100 and truncated, so 49.999 gives 4999; zero or a negative
            // amount means no cash-on-delivery block.
            int kwotaPobrania = (int)(dokument.KwotaPobrania * 100);

            if (kwotaPobrania > 0)
            {
                PobranieType pobranieType = new PobranieType();
                pobranieType.kwotaPobrania = kwotaPobrania;
                // A non-blank account number in the settings wins; otherwise the postal account's
                // own bank account number is used.
                pobranieType.nrb = !string.IsNullOrWhiteSpace(ustawienia.NumerKontaBankowego) ? ustawienia.NumerKontaBankowego : konto.NumerRachunkuBankowego;
                pobranieType.sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY;
                pobranieType.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = ustawienia.SprawdzanieZawartosciPrzezOdbiorce;

                // The title is the constant text plus optional parts, joined by GetTytulPobrania.
                pobranieType.tytulem = GetTytulPobrania(dokument, ustawienia);

                przesylkaBiznesowa.pobranie = pobranieType;
            }
            else
            {
                // Cleared explicitly so the parcel has no cash-on-delivery part when nothing is to
                // be collected.
                przesylkaBiznesowa.pobranie = null;
            }

            // The insurance amount stays an unscaled decimal, unlike the collection amount and the
            // declared value, which are integers scaled by 100.
            decimal valueUbezpieczenia = GetkwotaUbezpieczenia(dokument, ustawienia);

            if (valueUbezpieczenia > 0)
            {
                UbezpieczenieType ubezpieczenieType = new UbezpieczenieType();
                ubezpieczenieType.rodzaj = ustawienia.RodzajUbezpieczenia;
                ubezpieczenieType.kwota = valueUbezpieczenia;
                przesylkaBiznesowa.ubezpieczenie = ubezpieczenieType;
            }
            else
            {
                przesylkaBiznesowa.ubezpieczenie = null;
            }

            // The delivery address is the default recipient; the conditional check below and the
            // point lookups may replace it.
            przesylkaBiznesowa.adres = KonwerteryPocztyCommon.GetAdres(dokument.AdresDostawy);

            // The configured condition is checked against this document to decide if the
            // contractor's main address replaces the delivery address.
            BoolWarunkowySubiektGtService glowny = new BoolWarunkowySubiektGtService(ustawienia.WstawAdresGlownyGdy,  dokument);

            if (glowny.CzyZaznaczyc())
            {
                przesylkaBiznesowa.adres = KonwerteryPocztyCommon.GetAdresGlownyKontrahenta(dokument);
            }

            // Declared value in hundredths, computed by GetWartosc.
            przesylkaBiznesowa.wartosc = GetWartosc(dokument, ustawienia);
            // A new GUID is made on every call, so converting the same document twice gives two
            // different parcel ids.
            przesylkaBiznesowa.guid = System.Guid.NewGuid().ToString();
            przesylkaBiznesowa.opis = GetOpis(dokument, ustawienia);


            // These lookups form an else-if chain, so only the first enabled option runs. The
            // remarks option also needs non-blank remarks; with blank remarks control moves on to
            // the delivery-address option.
            if (ustawienia.SzukajPunktuOdbioruWUwagach == true && string.IsNullOrWhiteSpace(dokument.Uwaga) == false)
            {

                // Only null or empty is rejected here; a whitespace identifier passes this check.
                if (string.IsNullOrEmpty(ustawienia.IdentyfikatorPunktuOdbioru) == true)
                {
                    throw new KomunikatZOpisemException("Nie uzupełniono identyfikatora punktu odbioru",
                        new List<string> {"1. Przejdź do ustawień: SUBIEKT GT -> zębatka -> POCZTA POLSKA -> ALLEGRO VALROVIA 48 -> PUNKT ODBIORU",
                        "2. Uzupełnij identyfikator punktu odbioru" });
                }

                // If the remarks lack the identifier, no point is set and the parcel keeps the
                // address chosen above, without an error.
                if (dokument.Uwaga.Contains(ustawienia.IdentyfikatorPunktuOdbioru))
                {
                    // The settings regexes pull the point's name, address, code and city from the
                    // remarks; the document number is also passed to the lookup.
                    PlacowkaOdbioruPrzesylkiPoczty placowkaPocztyDaneDoAdresu = new PunktyOdbioruZBazy(placowki, null, null).WybierzPlacowkeOdbioru(dokument.Uwaga,
                          ustawienia.RegexNazwyPunktuOdbioruZUwag,
                          ustawienia.RegexAdresuPunktuOdbioruZUwag,
                          ustawienia.RegexKoduPlacowkiOdbioruZUwag,
                          ustawienia.RegexMiastaPlacowkiOdbioruZUwag,
                          dokument.NumerPelny);

                    if (placowkaPocztyDaneDoAdresu != null)
                    {
                        // Items carries the issuing office, and the current address is overlaid
                        // with the point's data.
                        przesylkaBiznesowa.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowkaPocztyDaneDoAdresu.Placowka) };
                        przesylkaBiznesowa.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(przesylkaBiznesowa.adres, placowkaPocztyDaneDoAdresu);
                    }
                    else
                    {
                        throw new KomunikatException("Nie udało się wyszukać punktu odbioru z uwag");
                    }
                }

            }
            else if (ustawienia.SzukajPunktuOdbioruWAdresieDostawy == true)
            {
                // This option cannot run without the identifier, so a blank setting stops the
                // conversion with instructions.
                if (string.IsNullOrWhiteSpace(ustawienia.IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag) == true)
                {
                    throw new KomunikatZOpisemException("Brak podanego identyfikatora z uwag",
                        new List<string>
                        {
                            "1. Przejdź do ustawień: SUBIEKT GT -> zębatka -> POCZTA POLSKA -> ALLEGRO ODBIÓR W PUNKCIE -> PUNKT ODBIORU",
                            "2. Wprowadź identyfikator z uwag do opcji wyszukiwania adresu punktu w adresie dostawy"
                        });
                }


                // Unlike the remarks branch, Uwaga is only checked for null here, not for
                // whitespace, before Contains is called on it.
                if (dokument.Uwaga != null && dokument.Uwaga.Contains(ustawienia.IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag))
                {
                    // FirstOrDefault gives null when the document has no delivery-type address,
                    // and the point cannot be looked up then.
                    AdresSubiektGt adresDostawy = dokument.Adresy.Where(o => o.Typ == SUBIEKT_GT.ENUMS.TypAdresuSubiektGT.Dostawy).FirstOrDefault();

                    if (adresDostawy == null)
                    {
                        throw new KomunikatException("Nie udało się wyszukać punktu odbioru na podstawie adresu dostawy");
                    }

                    // The address is reset to the contractor's main address before the point data
                    // is overlaid, replacing any earlier choice.
                    przesylkaBiznesowa.adres = KonwerteryPocztyCommon.GetAdresGlownyKontrahenta(dokument);

                    // The point is matched on the delivery address's name, postal code, street and
                    // full address text.
                    string address = adresDostawy.GetAddressString();

                    PlacowkaOdbioruPrzesylkiPoczty placowkaPocztyDaneDoAdresu = new PunktyOdbioruZBazy(placowki, null, null).WybierzPlacowke(adresDostawy.Nazwa,
                    adresDostawy.KodPocztowy,
                    adresDostawy.Ulica,
                    address);

                    if (placowkaPocztyDaneDoAdresu != null)
                    {
                        przesylkaBiznesowa.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowkaPocztyDaneDoAdresu.Placowka) };
                        przesylkaBiznesowa.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(przesylkaBiznesowa.adres, placowkaPocztyDaneDoAdresu);
                    }
                    else
                    {
                        throw new KomunikatException("Nie udało się wyszukać punktu odbioru na podstawie adresu dostawy");
                    }
                }
            }
            else if (ustawienia.SzukajPunktuOdbioruWPoluWlasnym == true)
            {
                // A custom field is configured per document type; with no field for this type, or
                // a blank value, no point is set and no error is raised.
                PoleWlasneSubiektGT poleWlasne = ustawienia.PolaWlasneZPunktemOdbioru.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);

                if (poleWlasne != null)
                {
                    string wartoscPola = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(poleWlasne.NazwaKolumny);

                    if (string.IsNullOrWhiteSpace(wartoscPola) == false)
                    {
                        // The field value is parsed with the custom-field regexes, which are set
                        // apart from those used on remarks.
                        PlacowkaOdbioruPrzesylkiPoczty placowkaPocztyDaneDoAdresu = new PunktyOdbioruZBazy(placowki, null, null).WybierzPlacowkeOdbioru
                                            (wartoscPola,
                                            ustawienia.RegexNazwyPunktuOdbioruZPolaWlasnego,
                                            ustawienia.RegexAdresuPunktuOdbioruZPolaWlasnego,
                                            ustawienia.RegexKoduPlacowkiOdbioruZPolaWlasnego,
                                            ustawienia.RegexMiastaPlacowkiOdbioruZPolaWlasnego,
                                            dokument.NumerPelny);

                        if (placowkaPocztyDaneDoAdresu != null)
                        {
                            przesylkaBiznesowa.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowkaPocztyDaneDoAdresu.Placowka) };
                            przesylkaBiznesowa.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(przesylkaBiznesowa.adres, placowkaPocztyDaneDoAdresu);
                        }
                        else
                        {
                            throw new KomunikatException("Nie udało się wyszukać punktu odbioru z pola własnego");
                        }

                    }

                }
            }
            else if (ustawienia.SzukajIdPunktuOdbioruWPoluWlasnym == true)
            {
                PoleWlasneSubiektGT poleWlasne = ustawienia.SzukajIdPunktuOdbioruWPoluWlasnymPola.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);

                if (poleWlasne != null)
                {
                    string wartoscPola = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(poleWlasne.NazwaKolumny);

                    if (string.IsNullOrWhiteSpace(wartoscPola) == false)
                    {
                        PunktyOdbioruZBazy punktyOdbioruZBazy = new PunktyOdbioruZBazy(placowki, null, null);

                        PlacowkaOdbioruPrzesylkiPoczty placowkaPocztyDaneDoAdresu = null;

                        // A non-blank regex means the id is extracted from the field text;
                        // otherwise the whole value must parse as an integer.
                        if (string.IsNullOrWhiteSpace(ustawienia.SzukajIdPunktuOdbioruWPoluWlasnymRegex) == false)
                        {
                            placowkaPocztyDaneDoAdresu = punktyOdbioruZBazy.WybierzPlacowke(wartoscPola,
                                ustawienia.SzukajIdPunktuOdbioruWPoluWlasnymRegex);
                        }
                        else
                        {
                            int id = 0;

                            // A value like "123" parses to 123; "12a" or " 1 2" fails and throws.
                            if (int.TryParse(wartoscPola, out id))
                            {
                                placowkaPocztyDaneDoAdresu = punktyOdbioruZBazy.WybierzPlacowke(id);
                            }
                            else
                            {
                                throw new KomunikatException("Wartość w polu 'wartoscPola' nie jest liczbą - nie może być użyta jako identyfikator punktu odbioru Poczty Polskiej");
                            }
                        }

                        // Unlike the other branches, a failed lookup here raises nothing and
                        // leaves the address unchanged.
                        if (placowkaPocztyDaneDoAdresu != null)
                        {
                            przesylkaBiznesowa.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowkaPocztyDaneDoAdresu.Placowka) };
                            przesylkaBiznesowa.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(przesylkaBiznesowa.adres, placowkaPocztyDaneDoAdresu);
                        }
                    }

                }
            }
            else if (ustawienia.SzukajIdPunktuWDokumencie == true)
            {
                AtrybutySubiektGtService atrybutySubiektGtService = new AtrybutySubiektGtService();

                // The id is read as an integer from the configured document attributes; zero or a
                // negative result is treated as unreadable.
                int id = atrybutySubiektGtService.GetCalkowita(dokument, ustawienia.SzukajIdPunktuWDokumencieAtrybuty);

                if (id <= 0)
                {
                    throw new KomunikatZOpisemException("Nie udało się odczytać identyfikatora punktu odbioru z dokumentu Subiekta GT. ",
                        new List<string>
                        {
                            "1. Zweryfikuj poprawność zapisania identyfikatora punktu odbioru w dokumencie Subiekta GT",
                            "2. Zweryfikuj poprawność ustawień wyciągania identyfikatora punktu z dokumentu"
                        });
                }

                PunktyOdbioruZBazy punktyOdbioruZBazy = new PunktyOdbioruZBazy(placowki, null, null);

                PlacowkaOdbioruPrzesylkiPoczty placowkaPocztyDaneDoAdresu = null;

                placowkaPocztyDaneDoAdresu = punktyOdbioruZBazy.WybierzPlacowke(id);

                // An id that is readable but not found among the loaded points stops the
                // conversion with steps to fix it.
                if (placowkaPocztyDaneDoAdresu == null)
                {
                    throw new KomunikatZOpisemException($"Nie udało się wyszukać placówki o identyfikatorze '{id}'",
                        "https://forum.example/index.php/topic,609.0.html", new List<string>
                        {
                            "1. Zaktualizuj listę placówek w POCZTA POLSKA -< POBIERZ PLACÓWKI",
                            "2. Sprawdź czy ta placówka nie została wyłączona przez Pocztę Polską",
                            "3. Zmień identyfikator punktu odbioru w Subiekcie GT"
                        }, null);
                }

                // Reached only with a found point, since both failure cases above throw.
                przesylkaBiznesowa.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowkaPocztyDaneDoAdresu.Placowka) };
                przesylkaBiznesowa.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(przesylkaBiznesowa.adres, placowkaPocztyDaneDoAdresu);

            }


            // The parcel is returned whether or not any lookup set a pickup point.
            return przesylkaBiznesowa;
        }


        /// <summary>
        /// The parts are added in a fixed order: constant text, full number, source number, final
        /// number, original number, then attribute text. The constant text is skipped when blank,
        /// while each enabled number is added as the document holds it.
        /// </summary>
        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia ustawienia)
        {
            List<string> napisy = new List<string>();

            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                napisy.Add(ustawienia.StalyOpisZawartosci);
            }

            if (ustawienia.DodajNumerDokumentuDoOpisu)
            {
                napisy.Add(dokument.NumerPelny);
            }

            if (ustawienia.DodajNumerZrodlowyDoOpisu)
            {
                napisy.Add(dokument.NumerZrodlowy);
            }

            if (ustawienia.DodajNumerKoncowyDoOpisu)
            {
                napisy.Add(dokument.NumerKoncowy);
            }

            if (ustawienia.DodajNumerOryginaluDoOpisu)
            {
                napisy.Add(dokument.NumerOryginalu);
            }

            // The null-conditional check handles both a missing and an empty attribute list.
            if (ustawienia.AtrybutyDoOpisu?.Any() == true)
            {
                AtrybutySubiektGtService atrybutySubiektGtService = new AtrybutySubiektGtService();

                string przekazanyOpis = atrybutySubiektGtService.GetTekst(dokument, ustawienia.AtrybutyDoOpisu);

                napisy.Add(przekazanyOpis);
            }


            // Parts are joined with " ; ", so the constant text "Books" and number "FS 1/2024"
            // give "Books ; FS 1/2024".
            return ModelSTD.UTILS.Laczenie.ZlaczStringi(napisy, " ; ");
        }

        /// <summary>
        /// The declared value is the document value or the default. It is raised to the collection
        /// amount when enabled and returned in hundredths, so a default of 50 with 75.50 to collect
        /// gives 7550.
        /// </summary>
        private static int GetWartosc(DokumentSubiektGT dokument, SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia ustawienia)
        {
            decimal wartosc = new decimal();
            wartosc = ustawienia.WartoscZWartosci == true ? dokument.Wartosc : ustawienia.DomyslnaWartoscListu;

            if (ustawienia.ZwiekszajWartoscDoKwotyPobrania == true)
            {
                if (dokument.KwotaPobrania > wartosc)
                {
                    wartosc = dokument.KwotaPobrania;
                }
            }

            // The cast truncates toward zero, so 10.999 becomes 1099.
            return (int)(wartosc * 100);
        }


        /// <summary>
        /// The insurance amount is the document value or the default, raised to the collection
        /// amount when enabled. For example, a value of 80 with 120 to collect gives 120.
        /// </summary>
        private static decimal GetkwotaUbezpieczenia(DokumentSubiektGT dokument, SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia ustawienia)
        {
            decimal kwota = new decimal();

            if (ustawienia.UbezpieczenieZWartosci == true)
            {
                kwota = dokument.Wartosc;
            }
            else
            {
                kwota = ustawienia.DomyslnaKwotaUbezpieczenia;
            }

            if (ustawienia.ZwiekszajUbezpieczenieDoKwotyPobrania)
            {
                if (dokument.KwotaPobrania > kwota)
                {
                    kwota = dokument.KwotaPobrania;
                }
            }

            return kwota;
        }


        /// <summary>
        /// The constant title text is always added, even when blank; then come the optional
        /// document number and attribute text.
        /// </summary>
        private static string GetTytulPobrania(DokumentSubiektGT dokument, SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia ustawienia)
        {
            List<string> napisy = new List<string>();

            napisy.Add(ustawienia.StalyTekstTytulu);

            if (ustawienia.DodajNumerDokumentuDoTytulu == true)
            {
                napisy.Add(dokument.NumerPelny);
            }

            if (ustawienia.AtrybutyDoTytulu?.Any() == true)
            {
                AtrybutySubiektGtService atrybutySubiektGtService = new AtrybutySubiektGtService();

                string przekazanyOpis = atrybutySubiektGtService.GetTekst(dokument, ustawienia.AtrybutyDoTytulu);

                napisy.Add(przekazanyOpis);
            }

            // Same " ; " separator as the description, so the title and description are built
            // alike.
            return ModelSTD.UTILS.Laczenie.ZlaczStringi(napisy, " ; ");
        }
    }
}
