/*
 * Builds a business parcel record for pickup-point delivery from a DokumentWfMag document and this
 * carrier's settings. Go is the only entry point. It fills the address, size class, mass, fragile
 * flag, cash on delivery, insurance, declared value, description and Allegro link. When a
 * pickup-point mode is on, it then replaces the address with the chosen post office's data and
 * puts that office into Items. Cash on delivery is built before insurance because insurance may be
 * raised to the collected amount.
 */
using DevExpress.Mvvm;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.WFMAG.DO_POCZTY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace DorvaTor.WFMAG.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Static helpers only; nothing is kept between calls, so each Go call works from its arguments
    /// alone.
    /// </summary>
    public class WfMagDoAllegroPocztaOdbiorWPunkcie
    {
        /// <summary>
        /// Returns a new record on each call. It throws KomunikatZOpisemException when a
        /// pickup-point mode is on but no office can be resolved. In delivery-address mode with a
        /// blank point code, it returns the record with the document's own address and no Items.
        /// </summary>
        internal static PrzesylkaBiznesowaType Go(DokumentWfMag dokument, WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia set, WfMagAllegroPocztaUstawienia setAllegro, IPocztaWyszukiwaniePlacowek placowki, KontoPocztyPolskiej konto)
        {
            PrzesylkaBiznesowaType result = new PrzesylkaBiznesowaType();

            // Default recipient address. Either pickup-point branch below may replace it
            // completely.
            result.adres = KonwerteryPocztyCommon.GetAdres(dokument);

            // With the flag off, gabaryt keeps whatever default the record type gives it.
            if (set.UstawiajGabaryt == true)
            {
                result.gabaryt = set.DomyslnyGabaryt;
            }

            // Mass stays unspecified unless a value is set below.
            result.masaSpecified = false;
            // Document mass takes priority over the default weight. For example, a WagaPozycji of
            // 1.2345 becomes 1234.5 after ×1000 and is truncated by the int cast to 1234.
            if (set.WstawiajMaseZDokumentu == true)
            {
                result.masa = (int)(dokument.WagaPozycji * 1000);
                result.masaSpecified = true;
            }
            else if (set.WstawiajWageDomyslna == true)
            {
                // The default weight is used as stored, without the ×1000 scaling applied to the
                // document mass.
                result.masa = set.DomyslnaWaga;
                result.masaSpecified = true;
            }
            else if (set.NieWstawiajWagi == true)
            {
                result.masaSpecified = false;
            }

            result.ostroznie = set.UstawiajOstroznie;

            // This must run before GetUbezpieczenie, which needs the collected amount. For a
            // non-COD document the result is null, so 0 is passed on and insurance is never
            // raised.
            result.pobranie = GetPobranie(dokument, set, konto);

            result.ubezpieczenie = GetUbezpieczenie(dokument, set, result.pobranie?.kwotaPobrania ?? 0);

            // Declared value comes from GetWartosc, which is scaled to hundredths from the
            // document or taken from settings.
            result.wartosc = GetWartosc(dokument, set);

            result.opis = GetOpis(dokument, set);

            // Filled by WfMagAllegroPoczta.Get from the separate Allegro settings object.
            result.relatedToAllegro = WfMagAllegroPoczta.Get(dokument, setAllegro);

            // The contractor pickup-point mode is checked first and wins if both flags are on.
            // With neither flag on, the GetAdres address stays and Items is left unset.
            if (set.PunktOdbioruZPunktuOdbioruKontrahenta == true)
            {
                if (dokument.PunktOdbioruKontrahenta != null)
                {
                    // The base address comes from the contractor's pickup-point entry. Only the
                    // email is taken from the contractor record.
                    result.adres = new AdresPoczty();
                    result.adres.Nazwa = dokument.PunktOdbioruKontrahenta.NazwaOdbiorcy;
                    result.adres.Kraj = dokument.PunktOdbioruKontrahenta.KodKraju;
                    result.adres.KodPocztowy = dokument.PunktOdbioruKontrahenta.KodPocztowy;
                    result.adres.Miejscowosc = dokument.PunktOdbioruKontrahenta.Miejscowosc;
                    result.adres.Telefon = dokument.PunktOdbioruKontrahenta.Telefon;
                    result.adres.Ulica = dokument.PunktOdbioruKontrahenta.UlicaNrDom;
                    result.adres.Email = dokument.Kontrahent.Email;

                    // The lookup matches on point name, postcode, street and the point's text
                    // form, and gets only the office search service.
                    PunktyOdbioruZBazy prePlacowida = new PunktyOdbioruZBazy(placowki, null, null);
                    PlacowkaOdbioruPrzesylkiPoczty placowkaDocelowa = prePlacowida.WybierzPlacowke(dokument.PunktOdbioruKontrahenta.NazwaFirmy,
                                                         dokument.PunktOdbioruKontrahenta.KodPocztowy,
                                                         dokument.PunktOdbioruKontrahenta.UlicaNrDom,
                                                         dokument.PunktOdbioruKontrahenta.GetString());

                    if (placowkaDocelowa != null)
                    {
                        // Items carries the issuing office. ZastapDanymiPunktu returns the final
                        // address, built from the one above and the office found.
                        result.Items = new Object[] { new UrzadWydaniaEPrzesylkiType(placowkaDocelowa.Placowka) };
                        result.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(result.adres, placowkaDocelowa);
                    }
                    else
                    {
                        // A pickup-point entry that matches no known office fails with the same
                        // message as a missing entry.
                        throw new DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException(
                                    "Nie ma zdefiniowanego punktu odbioru w adresach dostawy kontrahenta.",
                                    new List<string> {
                                    "1. W adresach dostawy kontrahenta musi być przynajmniej jeden adres punktu odbioru",
                                    "2. Brany jest ostatnio dodany adres punktu odbioru (o najwyższym id)"
                                    }
                                    );

                    }

                }
                else
                {
                    // Reached when the contractor has no pickup-point entry at all.
                    throw new DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException(
                                "Nie ma zdefiniowanego punktu odbioru w adresach dostawy kontrahenta.",
                                new List<string> {
                                "1. W adresach dostawy kontrahenta musi być przynajmniej jeden adres punktu odbioru",
                                "2. Brany jest ostatnio dodany adres punktu odbioru (o najwyższym id)"
                                }
                                );
                }
            }
            else if (set.PunktOdbioruZAdresuWysylki == true)
            {
                // In this mode the point is a code on the delivery place. A blank code skips the
                // whole branch without error.
                string punktOdbioruStr = dokument.MiejsceDostawy.KodPunktuOdbioru;

                if (!string.IsNullOrWhiteSpace(punktOdbioruStr))
                {
                    // The recipient's name and address come from the contractor's main address,
                    // and the phone from the delivery place.
                    result.adres = new AdresPoczty();
                    result.adres = new AdresPoczty();
                    result.adres.Nazwa = dokument.Kontrahent.Nazwa;
                    result.adres.Kraj = dokument.Kontrahent.Adres.KodKraju;
                    result.adres.KodPocztowy = dokument.Kontrahent.Adres.KodPocztowy;
                    result.adres.Miejscowosc = dokument.Kontrahent.Adres.Miejscowosc;
                    result.adres.Ulica = dokument.Kontrahent.Adres.UlicaNrDom;
                    result.adres.Telefon = dokument.MiejsceDostawy.Telefon;
                    result.adres.Email = dokument.Kontrahent.Email;

                    // The code must parse as an int. For example, "12345" passes, while "PL123"
                    // throws with the document number in the hint.
                    int punktOdbioruInt = 0;
                    if (!int.TryParse(punktOdbioruStr, out punktOdbioruInt))
                    {
                        throw new DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException(
                                "Punkt odbioru adresu do wysyłki '" + punktOdbioruStr + "' nie jest liczbą całkowitą i nie może być identyfikatorem punktu odbioru Poczty Polskiej",
                                new List<string> {
                                "1. Sprawdź czy w dokumencie " + dokument.Numer + " jako adres wysyłki wybrany został adres punktu odbioru z podanym identyfikatorem punktu"
                                }
                                );
                    }

                    PunktyOdbioruZBazy prePlacowida = new PunktyOdbioruZBazy(placowki, null, null);
                    // Lookup by numeric id. A null result means no stored office has that id, and
                    // the hint tells the user to refresh the office list.
                    PlacowkaOdbioruPrzesylkiPoczty placowkaDocelowa = prePlacowida.WybierzPlacowke(punktOdbioruInt);

                    if (placowkaDocelowa != null)
                    {
                        result.Items = new Object[] { new UrzadWydaniaEPrzesylkiType(placowkaDocelowa.Placowka) };
                        result.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(result.adres, placowkaDocelowa);
                    }
                    else
                    {
                        throw new DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException(
                                   "Nie ma placówki pocztowej z kodem punktu '" + punktOdbioruStr + "'",
                                   new List<string> {
                                   "1. Sprawdź czy w dokumencie " + dokument.Numer + " jest wybrany punkt odbioru Poczty Polskiej",
                                   "2. Pobierz aktualną listę placówekk pocztowych w zakładce POCZTA POLSKA -> POBIERZ PLACÓWKI"
                                   }
                                   );

                    }

                }
            }

            return result;
        }

        /// <summary>
        /// Collects up to three parts in a fixed order: the constant content text, the document
        /// number, then the notes. It passes them to ZlaczStringi with the " ; " separator.
        /// </summary>
        private static string GetOpis(DokumentWfMag dokument, WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia set)
        {
            List<string> opisy = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                opisy.Add(set.StalyOpisZawartosci);
            }

            if (set.WstawiajNumerDokumentuDoOpisu == true)
            {
                opisy.Add(dokument.Numer);
            }

            if (set.WstawiajUwagiDokumentuDoOpisu == true)
            {
                // With a pattern set, only the first match is added (Multiline, so ^ and $ anchor
                // at each line), and nothing is added when it fails. Without a pattern, the whole
                // notes text is added.
                if (!string.IsNullOrWhiteSpace(set.WstawiajUwagiDokumentuDoOpisuRegEx))
                {
                    Match rexMatch = Regex.Match(dokument.Uwagi, set.WstawiajUwagiDokumentuDoOpisuRegEx, RegexOptions.Multiline);
                    if (rexMatch.Success == true)
                    {
                        opisy.Add(rexMatch.Value);
                    }
                }
                else
                {
                    opisy.Add(dokument.Uwagi);
                }
            }

            return DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczStringi(opisy, " ; ");
        }

        /// <summary>
        /// Gross value is multiplied by 100 and truncated, e.g. 123.456 gives 12345. The default
        /// value is taken as stored. With neither flag set, the result is 0.
        /// </summary>
        private static int GetWartosc(DokumentWfMag dokument, WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia set)
        {
            int result = 0;

            if (set.WstawiajWartoscZWartosci == true)
            {
                result = (int)(dokument.WartoscBrutto * 100);
            }
            else if (set.WstawiajDomyslna == true)
            {
                result = set.DomyslnaWartosc;
            }

            return result;
        }

        /// <summary>
        /// Returns null when the final amount is not positive, so the parcel then carries no
        /// insurance.
        /// </summary>
        private static UbezpieczenieType GetUbezpieczenie(DokumentWfMag dokument, WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia set, int kwotaPobrania)
        {
            UbezpieczenieType result = new UbezpieczenieType();

            decimal wartosc = 0;
            if (set.WstawiajUbezpieczenieZWartosci == true)
            {
                wartosc = dokument.WartoscBrutto;
            }
            else if (set.WstawiajUbezpieczenieDomyslne == true)
            {
                wartosc = set.DomyslnaKwotaUbezpieczenia;
            }

            // For example, an amount of 150.00 with a collection of 20000 compares 15000 < 20000,
            // so the amount is raised to 200.00. The comparison uses truncated hundredths, while
            // the stored amount stays a decimal.
            if (set.ZwiekszajUbezpieczenieDoPobrania == true)
            {
                if ((int)(wartosc * 100) < kwotaPobrania)
                {
                    wartosc = (decimal)kwotaPobrania / 100;
                }
            }


            if (wartosc > 0)
            {
                result.kwota = wartosc;
                result.rodzaj = set.DomyslnyRodzajUbezpieczenia;
            }
            else
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Returns null for documents not marked as cash on delivery. Callers read kwotaPobrania
        /// only through a null-conditional.
        /// </summary>
        private static PobranieType GetPobranie(DokumentWfMag dokument, WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia set, KontoPocztyPolskiej konto)
        {
            PobranieType result = new PobranieType();

            if (dokument.CzyPobraniowy == true)
            {
                // Truncated hundredths, e.g. 99.999 becomes 9999.
                result.kwotaPobrania = (int)(dokument.KwotaPobrania * 100);
                // The account from settings wins when it is not blank. konto is read only when
                // that setting is blank.
                result.nrb = string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? konto.NumerRachunkuBankowego : set.NumerKontaBankowego;
                result.sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY;
                result.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.WstawiajSprawdzenieZawartosci;
                result.tytulem = set.DomyslnyTytulPrzelewu;
                if (set.WstawiajNumerDokumentuDoTytulu == true)
                {
                    // Appended after a single space, e.g. the default title followed by " " and
                    // the document number.
                    result.tytulem += " " + dokument.Numer;
                }
            }
            else
            {
                result = null;
            }

            return result;
        }
    }
}
