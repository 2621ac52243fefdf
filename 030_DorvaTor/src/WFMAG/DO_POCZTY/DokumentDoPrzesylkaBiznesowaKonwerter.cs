/*
 * Converts a DokumentWfMag into a PrzesylkaBiznesowaType driven by UstawieniaDokumentDoBiznsowa.
 * Go fills the address, size class, mass, cash-on-delivery, insurance, declared value and
 * description, calling the private helpers in a fixed order because insurance depends on the
 * cash-on-delivery amount already computed. When the settings say so and the delivery place
 * carries a pickup-point code, the address is rebuilt from the contractor and a post office looked
 * up through IPocztaWyszukiwaniePlacowek is attached. Bad or unknown point codes end the
 * conversion with a KomunikatZOpisemException listing steps for the user.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;


namespace DorvaTor.WFMAG.DO_POCZTY
{
    internal class DokumentDoPrzesylkaBiznesowaKonwerter
    {
        internal static PrzesylkaBiznesowaType Go(DokumentWfMag dokument, UstawieniaDokumentDoBiznsowa set, IPocztaWyszukiwaniePlacowek placowki, KontoPocztyPolskiej konto)
        {
            var konwersja = new PrzesylkaBiznesowaType();
            konwersja.adres = KonwerteryPocztyCommon.GetAdres(dokument);

            // When UstawiajGabaryt is off, gabaryt is left as the new object set it.
            if (set.UstawiajGabaryt)
            {
                konwersja.gabaryt = set.DomyslnyGabaryt;
            }

            // The flags are tested in order and the first true one wins. If none is set, masa
            // keeps its initial value while masaSpecified stays true.
            konwersja.masaSpecified = true;
            if (set.WstawiajMaseZDokumentu)
            {
                // The weight is multiplied by 1000 and truncated, e.g. 2.5005 gives 2500.
                konwersja.masa = (int) (dokument.WagaPozycji*1000);
            }
            else if (set.WstawiajWageDomyslna)
            {
                konwersja.masa = set.DomyslnaWaga;
            }else if (set.NieWstawiajWagi)
            {
                konwersja.masaSpecified = false;
            }

            konwersja.ostroznie = set.UstawiajOstroznie;

            konwersja.pobranie = GetPobranie(dokument, set, konto);

            // GetPobranie must run first: its amount, or 0 when it returns null, lets
            // GetUbezpieczenie raise the insured sum to cover the cash-on-delivery amount.
            konwersja.ubezpieczenie = GetUbezpieczenie(dokument, set, konwersja.pobranie?.kwotaPobrania ?? 0);

            konwersja.wartosc = GetWartosc(dokument, set);

            konwersja.opis = GetOpis(dokument, set);

            // An empty or whitespace pickup code leaves the delivery-place address from GetAdres
            // untouched.
            if (set.PunktOdbioruZAdresuWysylki)
            {
                var kodPunktu = dokument.MiejsceDostawy.KodPunktuOdbioru;

                if (!string.IsNullOrWhiteSpace(kodPunktu))
                {
                    // Replaces the address with the contractor's own data, using the country code
                    // rather than a name. Only the phone is still taken from the delivery place.
                    konwersja.adres = new AdresPoczty();
                    konwersja.adres.Nazwa = dokument.Kontrahent.Nazwa;
                    konwersja.adres.Kraj = dokument.Kontrahent.Adres.KodKraju;
                    konwersja.adres.KodPocztowy = dokument.Kontrahent.Adres.KodPocztowy;
                    konwersja.adres.Miejscowosc = dokument.Kontrahent.Adres.Miejscowosc;
                    konwersja.adres.Ulica = dokument.Kontrahent.Adres.UlicaNrDom;
                    konwersja.adres.Telefon = dokument.MiejsceDostawy.Telefon;
                    konwersja.adres.Email = dokument.Kontrahent.Email;

                    // The point code must parse as an int. For example, "12345" passes and
                    // "PL-123" throws.
                    if ( !int.TryParse(kodPunktu, out int idPlacowki))
                    {
                        throw new KomunikatZOpisemException($"Punkt odbioru adresu do wysyłki '{kodPunktu}' nie jest liczbą całkowitą i nie może być identyfikatorem punktu odbioru Poczty Polskiej",
                            new List<string>()
                            {
                                $"1. Sprawdź czy w dokumencie {dokument.Numer} jako adres wysyłki wybrany został adres punktu odbioru z podanym identyfikatorem punktu"
                            });
                    }

                    // A null result means no matching post office, which ends the conversion
                    // below. A found office becomes the single element of Items.
                    var placowka = new PunktyOdbioruZBazy(placowki, null, null).WybierzPlacowke(idPlacowki);

                    if (placowka != null)
                    {
                        konwersja.Items = new object[]
                        {
                            new UrzadWydaniaEPrzesylkiType(placowka.Placowka)
                        };
                    }
                    else
                    {
                        throw new KomunikatZOpisemException($"Nie ma placówki pocztowej z kodem punktu '{kodPunktu}'",
                            new List<string>()
                            {
                                $"1. Sprawdź czy w dokumencie {dokument.Numer} jest wybrany punkt odbioru Poczty Polskiej",
                                "2. Pobierz aktualną listę placówekk pocztowych w zakładce POCZTA POLSKA -> POBIERZ PLACÓWKI"
                            }
                        );
                    }
                }
            }

            return konwersja;
        }

        /// <summary>
        /// The fixed text, the document number and the remarks are added in that order and joined
        /// with " ; ". Blank fixed text is left out.
        /// </summary>
        private static string GetOpis(DokumentWfMag dokument, UstawieniaDokumentDoBiznsowa set)
        {
            var skladowe = new List<string>();

            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                skladowe.Add(set.StalyOpisZawartosci);
            }

            if (set.WstawiajNumerDokumentuDoOpisu)
            {
                skladowe.Add(dokument.Numer);
            }

            if (set.WstawiajUwagiDokumentuDoOpisu)
            {
                // With a pattern, only the first match of the remarks (Multiline, so ^ and $ match
                // at line breaks) is added, and nothing is added if there is no match. Without a
                // pattern, the whole remarks text is added.
                if (!string.IsNullOrWhiteSpace(set.WstawiajUwagiDokumentuDoOpisuRegEx))
                {
                    var dopasowanieRegex = Regex.Match(dokument.Uwagi, set.WstawiajUwagiDokumentuDoOpisuRegEx, RegexOptions.Multiline);
                    if (dopasowanieRegex.Success)
                    {
                        skladowe.Add(dopasowanieRegex.Value);
                    }
                }
                else
                {
                    skladowe.Add(dokument.Uwagi);
                }
            }

            return Laczenie.ZlaczStringi(skladowe, " ; ");
        }

        /// <summary>
        /// The gross value is multiplied by 100 and truncated, so 123.456 gives 12345. The flags
        /// are checked in order, and with none set the result is 0.
        /// </summary>
        private static int GetWartosc(DokumentWfMag dokument, UstawieniaDokumentDoBiznsowa set)
        {
            if (set.WstawiajWartoscZWartosci)
            {
                return (int)(dokument.WartoscBrutto * 100);
            }

            if (set.WstawiajDomyslna)
            {
                return set.DomyslnaWartosc;
            }

            if (set.NieWstawiajWartosci)
            {
                return 0;
            }

            return 0;
        }

        /// <summary>
        /// Builds insurance from the gross value or a default sum. It returns null when the
        /// resulting amount is not above zero, so no insurance is sent.
        /// </summary>
        private static UbezpieczenieType GetUbezpieczenie(DokumentWfMag dokument, UstawieniaDokumentDoBiznsowa set, int kwotaPobrania)
        {
            var ubezpieczenie = new UbezpieczenieType();
            decimal kwotaUbezpieczenia = default(decimal);
            if (set.WstawiajUbezpieczenieZWartosci)
            {
                kwotaUbezpieczenia = dokument.WartoscBrutto;
            }else if (set.WstawiajUbezpieczenieDomyslne)
            {
                kwotaUbezpieczenia = set.DomyslnaKwotaUbezpieczenia;
            }

            // The insured sum is compared in hundredths with the cash-on-delivery amount. For
            // example, 50.00 gives 5000, which is below 7999, so the sum is raised to 79.99.
            if (set.ZwiekszajUbezpieczenieDoPobrania)
            {
                var wartoscGr = (int)(kwotaUbezpieczenia * 100);
                if(wartoscGr < kwotaPobrania)
                {
                    kwotaUbezpieczenia = (decimal)kwotaPobrania / 100;
                }
            }

            if (kwotaUbezpieczenia > decimal.Zero)
            {
                ubezpieczenie.kwota = kwotaUbezpieczenia;
                ubezpieczenie.rodzaj = set.DomyslnyRodzajUbezpieczenia;
            }
            else
            {
                ubezpieczenie = null;
            }
            return ubezpieczenie;
        }

        /// <summary>
        /// Returns null for documents that are not cash-on-delivery. Otherwise the amount is the
        /// document's KwotaPobrania times 100, truncated, e.g. 149.999 gives 14999.
        /// </summary>
        private static PobranieType GetPobranie(DokumentWfMag dokument, UstawieniaDokumentDoBiznsowa set, KontoPocztyPolskiej konto)
        {
            var pobranie = new PobranieType();
            if (dokument.CzyPobraniowy)
            {
                pobranie.kwotaPobrania = (int)(dokument.KwotaPobrania * 100);
                // The account number from the settings takes precedence, and the account's number
                // is used only when that setting is blank.
                pobranie.nrb = !string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? set.NumerKontaBankowego : konto.NumerRachunkuBankowego;
                pobranie.sposobPobrania = SposobPobraniaType.PRZEKAZ;
                pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.WstawiajSprawdzenieZawartosci;
                pobranie.tytulem = set.DomyslnyTytulPrzelewu;

                if (set.WstawiajNumerDokumentuDoTytulu)
                {
                    // The document number is appended after a space. If the default title is null,
                    // the result starts with that space.
                    pobranie.tytulem = pobranie.tytulem + " " + dokument.Numer;
                }

            }

            else
            {
                pobranie = null;
            }
            return pobranie;
        }
    }
}
