/*
 * Builds a Polish Post business parcel (PrzesylkaBiznesowaType) from a Subiekt GT document, driven
 * by a settings object. Konwertuj is the entry point. It fills size, weight, cash on delivery,
 * insurance, address, declared value, a new GUID and the description. It may then replace the
 * address with the contractor's main address. Last, it attaches a pickup office found in the
 * remarks, the delivery address or a custom field. The helpers below only compute values, except
 * UstawPunktOdbioruZPola, which writes the chosen office into the parcel's Items.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    class SubiektGtDoKurieska48
    {
        /// <summary>
        /// Returns a new parcel on every call and does not modify the document. It throws
        /// KomunikatZOpisemException, with step-by-step instructions, when a required pickup
        /// identifier is missing from the settings. It throws KomunikatException when a pickup
        /// office is required but cannot be found.
        /// </summary>
        public static DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType Konwertuj(DokumentSubiektGT dokument, SubiektGtDoKurieska48Ustawienia ustawienia, IPocztaWyszukiwaniePlacowek placowkiPoczty,  KontoPocztyPolskiej konto)
        {
            PrzesylkaBiznesowaType przesylka = new PrzesylkaBiznesowaType();

            if (ustawienia.UstawiajGabaryt)
            {
                przesylka.gabaryt = ustawienia.DomyslnyGabaryt;
            }

            // The document weight wins only when it is positive; otherwise the default weight
            // applies, if enabled. The value is multiplied by 1000 and the cast truncates, e.g.
            // 1.2504 becomes 1250.
            if(ustawienia.WstawiajWageZDokumentu && dokument.WagaPozycji > 0 )
            {
                przesylka.masa = (int)(dokument.WagaPozycji * 1000);
                przesylka.masaSpecified = true;
            }
            else if (ustawienia.UstawiajWageDomyslna)
            {
                przesylka.masa = ustawienia.DomyslnaWaga;
                przesylka.masaSpecified = true;
            }
            else
            {
                przesylka.masaSpecified = false;
            }

            przesylka.ostroznie = ustawienia.ZaznaczOstroznie;

            // The cast truncates toward zero, e.g. 49.999 becomes 4999. A zero or negative amount
            // gives no cash-on-delivery block at all.
            int kwotaPobrania = (int)(dokument.KwotaPobrania * 100);

            if(kwotaPobrania > 0)
            {
                przesylka.pobranie = new PobranieType();
                przesylka.pobranie.kwotaPobrania = kwotaPobrania;
                // A bank account number in the settings takes priority; the account's number is
                // used only when the setting is blank or whitespace.
                przesylka.pobranie.nrb = !string.IsNullOrWhiteSpace(ustawienia.NumerKontaBankowego) ? ustawienia.NumerKontaBankowego : konto.NumerRachunkuBankowego;

                przesylka.pobranie.sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY;
                przesylka.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = ustawienia.SprawdzanieZawartosciPrzezOdbiorce;
                przesylka.pobranie.tytulem = GetTytulPobrania(dokument, ustawienia);
            }
            else
            {
                przesylka.pobranie = null;
            }


            // Unlike the declared value and the COD amount, the insurance amount stays a decimal
            // and is not multiplied by 100.
            decimal kwotaUbezpieczenia = GetkwotaUbezpieczenia(dokument, ustawienia);

            if(kwotaUbezpieczenia > 0)
            {
                przesylka.ubezpieczenie = new UbezpieczenieType();
                przesylka.ubezpieczenie.rodzaj = ustawienia.RodzajUbezpieczenia;
                przesylka.ubezpieczenie.kwota = kwotaUbezpieczenia;
            }
            else
            {
                przesylka.ubezpieczenie = null;
            }

            // This address is only the first choice. It can be overwritten by the main-address
            // condition below, or by the delivery-address pickup branch.
            przesylka.adres = KonwerteryPocztyCommon.GetAdres(dokument.AdresDostawy);

            przesylka.wartosc = GetWartosc(dokument, ustawienia);

            // A new GUID is generated each time, so converting the same document twice gives two
            // different parcel identifiers.
            przesylka.guid =Guid.NewGuid().ToString();
            przesylka.opis = GetOpis(dokument, ustawienia);


            // This runs after the delivery address is set, so when the condition is met the
            // contractor's main address replaces it.
            BoolWarunkowySubiektGtService warunekZastosowaniaGlownegoAdresu = new BoolWarunkowySubiektGtService(ustawienia.WstawAdresGlownyGdy, dokument );
            if (warunekZastosowaniaGlownegoAdresu.CzyZaznaczyc())
            {
                przesylka.adres = KonwerteryPocztyCommon.GetAdresGlownyKontrahenta(dokument);
            }

            // The three pickup sources form an else-if chain, so at most one of them is used. If
            // this option is on but the remarks are blank, control falls through to the
            // delivery-address and custom-field options.
            if(ustawienia.SzukajPunktuOdbioruWUwagach && !string.IsNullOrWhiteSpace(dokument.Uwaga))
            {
                // A missing identifier is reported only when the remarks actually contain text.
                if (string.IsNullOrEmpty(ustawienia.IdentyfikatorPunktuOdbioru)) throw new KomunikatZOpisemException("Brak wpisanego identyfikatora punktu odbioru w ustawieniach.",
                new List<string>()
                {
                                    "1. Wejdź do ustawień: SUBIEKT GT -> zębatka -> POCZTA POLSKA -> VALROVIA 48 -> PUNKT ODBIORU",
                                    "2. Uzupełnij identyfikator punktu odbioru dla wyszukiwania punktu w uwagach"
                });


                // The identifier is matched as a plain case-sensitive substring. If the remarks do
                // not contain it, no pickup office is set and no error is raised.
                if (dokument.Uwaga.Contains(ustawienia.IdentyfikatorPunktuOdbioru))
                {

                    PunktyOdbioruZBazy wyszukiwacz = new PunktyOdbioruZBazy(placowkiPoczty, null, null);

                    PlacowkaOdbioruPrzesylkiPoczty placowka = null;

                    // If neither search mode is enabled, placowka stays null and the exception
                    // below is thrown.
                    if (ustawienia.SzukajPunktuOdbioruWUwagachPoDanych)
                    {
                        placowka = wyszukiwacz.WybierzPlacowkeOdbioru(
                            dokument.Uwaga,
                            ustawienia.RegexNazwyPunktuOdbioruZUwag,
                            ustawienia.RegexAdresuPunktuOdbioruZUwag,
                            ustawienia.RegexKoduPlacowkiOdbioruZUwag,
                            ustawienia.RegexMiastaPlacowkiOdbioruZUwag, dokument.NumerPelny
                            );

                    }
                    else if (ustawienia.SzukajPunktuOdbioruWUwagachPoId)
                    {
                        placowka = wyszukiwacz.WybierzPlacowke(dokument.Uwaga, ustawienia.SzukajPunktuOdbioruWUwagachPoIdRegex);
                    }



                    if (placowka != null)
                    {
                        // Items is replaced with a one-element array holding the pickup office,
                        // dropping any earlier content.
                        przesylka.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                    }
                    else
                    {
                        throw new KomunikatException("Nie odnaleziono punktu odbioru");
                    }
                }
            }
            else if (ustawienia.SzukajPunktuOdbioruWAdresieDostawy)
            {
                // A blank identifier fails before the remarks are examined.
                if(string.IsNullOrWhiteSpace(ustawienia.IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag))
                {
                    throw new KomunikatZOpisemException("Nie zdefiniowanio identyfikatora z uwag",
                        new List<string>()
                        {
                            "1. Przejdź do ustawień przetwarzania: SUBIEKT GT -> zębatka -> POCZTA POLSKA -> VALROVIA KURIER 48.",
                            "2. Przejdź do zakładki PUNKT ODBIORU",
                            "3. Dodaj identyfikator, który wystąpi w uwagach dla usługi odbioru w punkcie"

                        });
                }
         

                if (dokument.Uwaga.Contains(ustawienia.IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag))
                {
                    // Takes the first address of the delivery type on the document.
                    var adresDostawy = dokument.Adresy.Where(a => a.Typ == SUBIEKT_GT.ENUMS.TypAdresuSubiektGT.Dostawy ).FirstOrDefault();
                   
                    // The delivery address's fields feed the office search below, and the parcel
                    // itself is addressed to the contractor's main address.
                    przesylka.adres = KonwerteryPocztyCommon.GetAdresGlownyKontrahenta(dokument);

                    string adresTxt = adresDostawy.GetAddressString();

                    PunktyOdbioruZBazy wyszukiwacz = new PunktyOdbioruZBazy(placowkiPoczty, null, null);
                    // The search uses the delivery address's name, postal code, street and its
                    // full text form.
                    var placowka = wyszukiwacz.WybierzPlacowke(adresDostawy.Nazwa, adresDostawy.KodPocztowy, adresDostawy.Ulica, adresTxt);





                    if (placowka != null)
                    {
                        przesylka.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                    }
                    else
                    {
                        throw new KomunikatException("Nie odnaleziono placówki odbioru w adresie dostawy");
                    }
                }
            }

            else if (ustawienia.SzukajPunktuOdbioruWPoluWlasnym)
            {
                // The condition gate applies only when a condition is defined, is ticked and the
                // admin feature flag is on. When it applies and evaluates false, no pickup office
                // is set. In every other case the custom field is always read.
                if (ustawienia.SzukajPunktuOdbioruWPoluWlasnymGdy != null && ustawienia.SzukajPunktuOdbioruWPoluWlasnymGdy.Zaznaczony && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWarunkowoWlaczaneUslugi)
                {
                    var warunekZastosowaniaPobraniaZPolaWlasnego = new BoolWarunkowySubiektGtService(ustawienia.SzukajPunktuOdbioruWPoluWlasnymGdy, dokument);

                    if (warunekZastosowaniaPobraniaZPolaWlasnego.CzyZaznaczyc())
                    {
                        UstawPunktOdbioruZPola(przesylka, dokument, ustawienia, placowkiPoczty);
                    }
                }
                else
                {
                    UstawPunktOdbioruZPola(przesylka, dokument, ustawienia, placowkiPoczty);
                }
            }



            return przesylka;
        }

        /// <summary>
        /// Finds the first custom-field configuration whose document type matches this document. If
        /// there is no such entry, or the field is blank, it returns without touching the parcel.
        /// Otherwise it either sets Items to the found office or throws.
        /// </summary>
        private static void UstawPunktOdbioruZPola(PrzesylkaBiznesowaType przesylka, DokumentSubiektGT dokument, SubiektGtDoKurieska48Ustawienia ustawienia, IPocztaWyszukiwaniePlacowek placowkiPoczty)
        {
            var polaWlasneDlaTypuDokumentu = ustawienia.PolaWlasneZPunktemOdbioru.Where(x => x.TypDokumentu == dokument.TypDokumentu).FirstOrDefault();

            if (polaWlasneDlaTypuDokumentu != null)
            {
                string tekst = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(polaWlasneDlaTypuDokumentu.NazwaKolumny);

                if (!string.IsNullOrWhiteSpace(tekst))
                {
                    PunktyOdbioruZBazy wyszukiwacz = new PunktyOdbioruZBazy(placowkiPoczty, null, null);

                    PlacowkaOdbioruPrzesylkiPoczty placowka = null;

                    // The search by data has priority. The search by identifier uses the regex
                    // when one is set; otherwise the whole field must be an integer.
                    if (ustawienia.SzukajPunktuOdbioruWPoluWlasnymPoDanych)
                    {
                        placowka = wyszukiwacz.WybierzPlacowkeOdbioru(
                            tekst,
                            ustawienia.RegexNazwyPunktuOdbioruZPolaWlasnego,
                            ustawienia.RegexAdresuPunktuOdbioruZPolaWlasnego,
                            ustawienia.RegexKoduPlacowkiOdbioruZPolaWlasnego,
                            ustawienia.RegexMiastaPlacowkiOdbioruZPolaWlasnego, dokument.NumerPelny
                            );

                    }
                    else if (ustawienia.SzukajPunktuOdbioruWPoluWlasnymPoId)
                    {
                        if (!string.IsNullOrWhiteSpace(ustawienia.SzukajPunktuOdbioruWPoluWlasnymPoIdRegex))
                        {
                            placowka = wyszukiwacz.WybierzPlacowke(tekst, ustawienia.SzukajPunktuOdbioruWPoluWlasnymPoIdRegex);
                        }
                        else
                        {
                            int identyfikator = 0;

                            // The field is trimmed before parsing, so " 1234 " finds office 1234,
                            // while "P1234" throws the error below.
                            if (int.TryParse(tekst.Trim(), out identyfikator))
                            {
                                placowka = wyszukiwacz.WybierzPlacowke(identyfikator);
                            }
                            else
                            {
                                throw new KomunikatException("Wartość w polu własnym, gdzie miał być idnetyfikatr punktu odbioru (" + tekst + ") nie jest liczbą");
                            }
                        }

                    }

                    // This is also reached with null when neither search mode is enabled, and that
                    // produces the "not found" error.
                    if (placowka != null)
                    {
                        przesylka.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                    }
                    else
                    {
                        throw new KomunikatException("Nie znaleziono punktu odbioru z pola własnego:" + tekst);
                    }
                }
            }
        }



        #region

        /// <summary>
        /// Collects the parts of the description in a fixed order: constant text (only when not
        /// blank), then the selected document numbers, then the attribute text. It joins them with
        /// " ; ", e.g. "Odzież ; FS 12".
        /// </summary>
        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoKurieska48Ustawienia ustawienia)
        {
            List<string> opis = new List<string>();

            if(!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                opis.Add(ustawienia.StalyOpisZawartosci);
            }

            if(ustawienia.DodajNumerDokumentuDoOpisu)
            {
                opis.Add(dokument.NumerPelny);
            }

            if(ustawienia.DodajNumerZrodlowyDoOpisu)
            {
                opis.Add(dokument.NumerZrodlowy);
            }

            if(ustawienia.DodajNumerKoncowyDoOpisu)
            {
                opis.Add(dokument.NumerKoncowy);
            }

            if(ustawienia.DodajNumerOryginaluDoOpisu)
            {
                opis.Add(dokument.NumerOryginalu);
            }

            // The null-conditional check skips attributes both when the list is null and when it
            // is empty.
            if(ustawienia.AtrybutyDoOpisu?.Any() == true)
            {
                AtrybutySubiektGtService serwis = new AtrybutySubiektGtService();

                string opisAtrybutow = serwis.GetTekst(dokument, ustawienia.AtrybutyDoOpisu);
                opis.Add(opisAtrybutow);
            }



            return Laczenie.ZlaczStringi(opis, " ; ");
        }

        /// <summary>
        /// Picks either the document value or the default letter value. When enabled, it raises
        /// that value to the COD amount. It then multiplies by 100 and truncates, e.g. value 80.50
        /// with COD 100 and raising on gives 10000.
        /// </summary>
        private static int GetWartosc(DokumentSubiektGT dokument, SubiektGtDoKurieska48Ustawienia ustawienia)
        {
            decimal wartosc = 0;

            wartosc = ustawienia.WartoscZWartosci ? dokument.Wartosc : ustawienia.DomyslnaWartoscListu;

            if (ustawienia.ZwiekszajWartoscDoKwotyPobrania && dokument.KwotaPobrania > wartosc)
            {
                wartosc = dokument.KwotaPobrania;
            }

            return (int)(wartosc * 100);
        }

        /// <summary>
        /// The same choice as GetWartosc (document value or configured default, optionally raised
        /// to the COD amount), but the result is returned as an unscaled decimal.
        /// </summary>
        private static decimal GetkwotaUbezpieczenia(DokumentSubiektGT dokument, SubiektGtDoKurieska48Ustawienia ustawienia)
        {
            decimal ubezpieczenie = 0;

            if(ustawienia.UbezpieczenieZWartosci)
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
        /// Builds the COD transfer title. The constant text is always added first, even when blank,
        /// unlike GetOpis, which skips a blank constant. The full document number and the attribute
        /// text follow, joined with " ; ".
        /// </summary>
        private static string GetTytulPobrania(DokumentSubiektGT dokument, SubiektGtDoKurieska48Ustawienia ustawienia)
        {
            List<string> tresc = new List<string>();

            tresc.Add(ustawienia.StalyTekstTytulu);


            if(ustawienia.DodajNumerDokumentuDoTytulu)
            {
                tresc.Add(dokument.NumerPelny);
            }

            if (ustawienia.AtrybutyDoTytulu?.Any() == true)
            {
                AtrybutySubiektGtService serwis = new AtrybutySubiektGtService();

                string opisAtrybutow = serwis.GetTekst(dokument, ustawienia.AtrybutyDoTytulu);
                tresc.Add(opisAtrybutow);
            }

            return Laczenie.ZlaczStringi(tresc, " ; ");
        }

        #endregion
    }
}
