/*
 * Builds a postal business-shipment request from a sales document, following a settings object. Go
 * creates the shipment and copies the document's address. It then fills size, mass, the fragile
 * flag, cash on delivery, insurance, declared value and description through private helpers that
 * all read the same settings. Cash on delivery is built before insurance because its amount, in
 * hundredths, can raise the insured sum. When the settings call for a pickup point, the office is
 * chosen from the delivery address or from a number in the document remarks, and the recipient
 * address may then be replaced by the main contractor's address.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using System.Text.RegularExpressions;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    /// <summary>
    /// Zmienia dokument sn na przesyłkę biznesową;
    /// </summary>
    class DokumentDoPrzesylkaBiznesowaKonwerter
    {
        /// <summary>
        /// Returns a new shipment; konto is read only when the document has cash on delivery and
        /// the settings give no bank account, and placowki only when a pickup point is chosen.
        /// </summary>
        internal static PrzesylkaBiznesowaType Go(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoBiznesowa set, IPocztaWyszukiwaniePlacowek placowki, KontoPocztyPolskiej konto)
        {
            PrzesylkaBiznesowaType p = new PrzesylkaBiznesowaType();

            p.adres = KonwerteryPocztyCommon.GetAdres(dokument); // pobieram adres istniejący na dokumencie

            if (set.UstawiajGabaryt)
                p.gabaryt = set.DomyslnyGabaryt;

            // Mass is marked present when either source is enabled; mass from the document wins
            // over the default weight when both flags are set.
            p.masaSpecified = set.WstawiajMaseZDokumentu || set.WstawiajWageDomyslna;
            if (set.WstawiajMaseZDokumentu)
            {
                // Total mass is multiplied by 1000 and truncated by the cast, so 1.2345 becomes
                // 1234.
                p.masa = (int)(dokument.MasaCalkowita * 1000);
            }
            else if (set.WstawiajWageDomyslna)
            {
                p.masa = set.DomyslnaWaga;
            }
            else if (set.NieWstawiajWagi)
                p.masaSpecified = false;

            p.ostroznie = set.UstawiajOstroznie;

            // KONFIGURACJA POBRANIE --> obrabiam jako pierwszą rzecz, gdyż posłuży mi ona do kalkulacji wartości
            p.pobranie = GetPobranie(dokument, set, konto);

            //  UBEZPIECZENIE
            p.ubezpieczenie = GetUbezpieczenie(dokument, set, p.pobranie?.kwotaPobrania ?? 0);

            // wartość
            p.wartosc = GetWartosc(dokument, set);

            // OPIS
            p.opis = GetOpis(dokument, set);

            // Choosing by delivery address comes first; the remarks branch runs only when that
            // option is off. Both branches put a single office object into Items.
            if (CzyUstawiacPunktOdbioru(set, dokument))
            {
                //1) wstaw punkt odbioru nadany przez operatora
                if (set.PunktOdbioruZAdresuDoWysylki)
                {
                    //nazwa, kod, ulica
                    string nazwa = dokument.AdresDoWysylki.Nazwa;
                    string ulica = dokument.AdresDoWysylki.Ulica;
                    string kod = dokument.AdresDoWysylki.KodPocztowy;
                    string miejscowosc = dokument.AdresDoWysylki.Miejscowosc;
                    var okno = new PunktyOdbioruZBazy(placowki, null, null);
                    // The office is looked up by the delivery address name, postal code and
                    // street, with the full address text passed alongside.
                    PlacowkaOdbioruPrzesylkiPoczty placowka = okno.WybierzPlacowke(nazwa, kod, ulica, dokument.AdresDoWysylki.GetString());
                    p.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                }
                else if (set.PunktOdbioruZUwag && !string.IsNullOrWhiteSpace(dokument.Uwagi))
                {
                    // lub 2) wstaw punkt odbioru na podstawie tekstu w polu uwag dokumentu SN - da się używać wyrażeń regularnych
                    if (!string.IsNullOrWhiteSpace(set.PunktOdbioruZUwagRegex))
                    {
                        // The whole match text, not a capture group, is parsed as the office id,
                        // so the expression must match digits alone; a pattern matching 1234
                        // inside "PP 1234" gives id 1234.
                        var match = Regex.Match(dokument.Uwagi, set.PunktOdbioruZUwagRegex);
                        if (match.Success)
                        {
                            int id = 0;
                            // A match that is not a whole integer leaves Items unset and raises no
                            // error.
                            if (int.TryParse(match.Value, out id))
                            {
                                var okno = new PunktyOdbioruZBazy(placowki, null, null);
                                PlacowkaOdbioruPrzesylkiPoczty placowka = okno.WybierzPlacowke(id);
                                p.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                            }
                        }
                        else
                            throw new KomunikatZOpisemException("W uwagach dokumentu nie znaleziono ID Punktu Odbioru.", new List<string> { "1. Przejdź do SUBIEKT NEXO -> zębatka -> POCZTA POLSKA -> VALROVIA 48 -> PUNKT ODBIORU", "2. Wpisz wyrażenie regularne", "3. Zapisz zmiany" });
                    }
                    else
                        throw new KomunikatZOpisemException("Wyrażenie regularne nie zostało uzupełnione!", new System.Collections.Generic.List<string> { "Przejdź do SUBIEKT NEXO -> zębatka -> POCZTA POLSKA -> VALROVIA 48 -> PUNKT ODBIORU", "Wpisz wyrażenie regularne", "Zapisz zmiany" });
                }

                // Runs only inside the pickup-point branch and overwrites the address taken from
                // the document at the start of Go.
                if (set.AdresOdbiorcyZAdresuGlownegoKontrahenta)
                {
                    KontrahentSubiektNexo k = WyborAdresu.GlownyKontrahenta(dokument);
                    p.adres = KonwerteryPocztyCommon.GetAdres(k);
                }
            }

            return p;
        }

        private static string GetOpis(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoBiznesowa set)
        {
            // Parts are added in a fixed order: fixed text, internal number, external number;
            // fixed text that is empty or blank is skipped.
            List<string> wyrazyDoPolaOpis = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
                wyrazyDoPolaOpis.Add(set.StalyOpisZawartosci);

            if (set.WstawiajNumerDokumentuDoOpisu)
                wyrazyDoPolaOpis.Add(dokument.NumerWewnetrznyPelny);

            //na podstawie configu wstawiam numer zewnetrzny do zawartosci lub nie
            if (set.DodajNumerOryginaluDoZawartosci)
                wyrazyDoPolaOpis.Add(dokument.NumerZewnetrzny);

            // Parts are joined with " ; ", so fixed text "Books" plus number "FS 12" gives "Books
            // ; FS 12".
            return Laczenie.ZlaczStringi(wyrazyDoPolaOpis, " ; ");
        }

        private static int GetWartosc(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoBiznesowa set)
        {
            // Net value after discount is given in hundredths and truncated, so 123.456 gives
            // 12345. Flags are checked in order, and when none is set the value is 0.
            if (set.WstawiajWartoscZWartosci)
                return (int)(dokument.WartoscNettoPoRabacie * 100);
            else if (set.WstawiajDomyslna)
                return set.DomyslnaWartosc;
            else if (set.NieWstawiajWartosci)
                return 0;

            return 0;
        }

        private static UbezpieczenieType GetUbezpieczenie(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoBiznesowa set, int kwotaPobrania)
        {
            UbezpieczenieType ub = new UbezpieczenieType();
            // The sum starts at zero; the document's gross value wins over the default amount when
            // both flags are set.
            decimal kwota = 0;

            if (set.WstawiajUbezpieczenieZWartosci)
                kwota = dokument.WartoscBruttoPoRabacie;
            else if (set.WstawiajUbezpieczenieDomyslne)
                kwota = set.DomyslnaKwotaUbezpieczenia;

            if (set.ZwiekszajUbezpieczenieDoPobrania)
            {
                // The comparison is in hundredths: with a sum of 50.00 and 12000 on delivery, 5000
                // < 12000, so insurance rises to 120.00.
                if ((int)(kwota * 100) < kwotaPobrania) // bo pobranie jest w groszach
                    kwota = ((decimal)kwotaPobrania / 100); // kwota pobrania jest w groszach więc dzielimy ja effektywnie przez 100
            }

            // A zero or negative sum gives null, so no insurance element is sent at all.
            if (kwota > 0)
            {
                ub.kwota = kwota;
                ub.rodzaj = set.DomyslnyRodzajUbezpieczenia;
            }
            else
                ub = null; // jeżeli nie zrobię tego to przy braku przesyłki pobraniowej i przy wyborze ustaweiń z dokumentu zostanie mi przypisany obiekt z kwotą 0 < 100

            return ub;
        }

        private static PobranieType GetPobranie(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoBiznesowa set, KontoPocztyPolskiej konto)
        {
            // The object is created up front and replaced by null for documents without cash on
            // delivery, which Go then passes on as an amount of 0.
            PobranieType ptkk = new PobranieType();
            if (dokument.CzyPobraniowy)
            {
                // The amount is converted to hundredths and truncated, so 99.999 gives 9999.
                ptkk.kwotaPobrania = (int)(dokument.KwotaPobrania * 100); // wartość bez przecinka; należy podać kwotę w groszach
                //1) RACHUNEK BANKOWY Z USTAWIEŃ
                if (!string.IsNullOrWhiteSpace(set.NumerKontaBankowego))
                    ptkk.nrb = set.NumerKontaBankowego;
                //2) lub wyciąga z prostej paczki
                else
                    ptkk.nrb = konto.NumerRachunkuBankowego;

                // Payment always goes to a bank account; a filled account number in the settings
                // takes priority over the postal account's number.
                ptkk.sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY;
                ptkk.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.WstawiajSprawdzenieZawartosci; // czy odbiorca przed wypłatą może sprawdzić zawartość paczki
                ptkk.tytulem = set.DomyslnyTytulPrzelewu;

                // The document number is appended to the default transfer title after a single
                // space.
                if (set.WstawiajNumerDokumentuDoTytulu)
                    ptkk.tytulem += " " + dokument.NumerWewnetrznyPelny;
            }
            else
                ptkk = null;

            return ptkk;
        }

        private static bool CzyUstawiacPunktOdbioru(UstawieniaDokumentSnDoBiznesowa set, DokumentSubiektNexo dokument)
        {
            // True when the delivery method is in the configured list, or when the remarks contain
            // the configured text; string Contains is ordinal, so the remarks check is
            // case-sensitive.
            if (set.UstawPunktOdbioruDlaSposobuDostawy && set.SposobyDostawyZPunktemOdbioru.Contains(dokument.SposobDostawy))
                return true;
            if (set.UstawPunktOdbioruDlaZawartosciUwag && dokument.Uwagi != null && dokument.Uwagi.Contains(set.ZawartoscUwagDoUstawianiaPunktuOdbioru))
                return true;

            return false;
        }
    }
}
