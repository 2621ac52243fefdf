/*
 * Builds a postal business parcel for Allegro pickup-point delivery from a Subiekt nexo document,
 * with every option taken from the settings object. Go fills in the address, the Allegro link,
 * size, mass, fragile flag, cash on delivery, insurance, value and description. Then, if the
 * document's delivery method or remarks call for it, it picks a pickup point from one configured
 * source and overwrites the address with that point's data. GetPobranie must run before
 * GetUbezpieczenie, because the insurance can be raised to the cash-on-delivery amount.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_NEXO.DO_POCZTY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    internal class SubiektNexoDoAllegroPocztaOdbiorWPunkcie
    {
        /// <summary>
        /// Returns a new parcel on each call. It throws KomunikatException or
        /// KomunikatZOpisemException when the chosen custom-field source is blank or not an int,
        /// and KomunikatZOpisemException when the remarks source has no regex or no match.
        /// </summary>
        internal static PrzesylkaBiznesowaType Go(DokumentSubiektNexo dokument, SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia set, SubiektNexoDoAllegroPocztaUstawienia setAllegro, IPocztaWyszukiwaniePlacowek placowki, KontoPocztyPolskiej konto)
        {
            var wynik = new PrzesylkaBiznesowaType();

            wynik.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            wynik.relatedToAllegro = SubiektNexoDoAllegroPoczta.Konwertuj(dokument, setAllegro);
            if (set.UstawiajGabaryt)
                wynik.gabaryt = set.DomyslnyGabaryt;
            // masaSpecified is true only when one of the two mass sources is enabled. With both
            // off it stays false, whatever NieWstawiajWagi says.
            wynik.masaSpecified = set.WstawiajMaseZDokumentu || set.WstawiajWageDomyslna;

            // Document mass is multiplied by 1000 and truncated to int, e.g. 2.3456 gives 2345.
            // The document source wins over the default when both flags are set.
            if (set.WstawiajMaseZDokumentu)
                wynik.masa = (int)(dokument.MasaCalkowita * 1000);
            else if (set.WstawiajWageDomyslna)
                wynik.masa = set.DomyslnaWaga;
            else if (set.NieWstawiajWagi)
                wynik.masaSpecified = false;

            wynik.ostroznie = set.UstawiajOstroznie;
            // Pobranie is built first because its amount, in hundredths, sets the insurance floor.
            // A null pobranie passes 0, which never raises the insurance.
            wynik.pobranie = GetPobranie(dokument, set, konto);
            wynik.ubezpieczenie = GetUbezpieczenie(dokument, set, wynik.pobranie?.kwotaPobrania ?? 0);
            wynik.wartosc = GetWartosc(dokument, set);
            wynik.opis = GetOpis(dokument, set);

            // Address replacement and point selection run only when the delivery method or the
            // remarks mark the document. Otherwise the parcel keeps the document address and has
            // no Items.
            if (CzyUstawiacPunktOdbioru(set, dokument))
            {
                // The main contractor's address is taken before the point lookup, so
                // ZastapDanymiPunktu below works on that address rather than on the document's.
                if (set.AdresOdbiorcyZAdresuGlownegoKontrahenta)
                {
                    var kontrahent = WyborAdresu.GlownyKontrahenta(dokument);
                    wynik.adres = KonwerteryPocztyCommon.GetAdres(kontrahent);
                }

                // The four point sources are checked in this order and only the first enabled one
                // is used. This source matches the point by name, postcode and street rather than
                // by id.
                if (set.PunktOdbioruZAdresuDoWysylki)
                {
                    string nazwa = dokument.AdresDoWysylki.Nazwa;
                    string ulica = dokument.AdresDoWysylki.Ulica;
                    string kodPocztowy = dokument.AdresDoWysylki.KodPocztowy;
                    string miasto = dokument.AdresDoWysylki.Miejscowosc;

                    var wybranyPunktOdbioru = new PunktyOdbioruZBazy(placowki).WybierzPlacowke(nazwa, kodPocztowy, ulica, dokument.AdresDoWysylki.GetString());

                    // Items holds the single chosen point, and the address is then overwritten
                    // with the point's data.
                    wynik.Items = new object[] { new UrzadWydaniaEPrzesylkiType(wybranyPunktOdbioru.Placowka) };
                    wynik.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(wynik.adres, wybranyPunktOdbioru);
                }
                else if (set.IdPunktuOdbioruZPolaWlasnego)
                {
                    // GetWartosc is given the configured field and the document symbol, and its
                    // value must parse as an int. A blank value, or text such as "12a", throws
                    // with hints for the user.
                    string complexid = dokument.PolaWlasne.GetWartosc(set.IdPunktuOdbioruZPolaWlasnegoPola, dokument.Symbol);
                    if (!string.IsNullOrWhiteSpace(complexid))
                    {
                        int idplacowki = 0;
                        if (int.TryParse(complexid, out idplacowki))
                        {
                            var wybranyPunktOdbioru = new PunktyOdbioruZBazy(placowki).WybierzPlacowke(idplacowki);
                            wynik.Items = new object[] { new UrzadWydaniaEPrzesylkiType(wybranyPunktOdbioru.Placowka) };
                            wynik.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(wynik.adres, wybranyPunktOdbioru);
                        }
                        else
                        {
                            throw new KomunikatException("Wartość z id punktu odbioru musi być liczbą całkowitą (" + complexid + ")");
                        }
                    }
                    else
                    {
                        throw new KomunikatZOpisemException("Wartość z pola własnego, gdzie powinno być id punktu odbioru jest pusta",
                            new List<string>()
                            {
                                "1. Sprawdź konfigurację czy wybrane jest właściwe pole własne: SUBIEKT NEXO -> zębatka -> POCZTA POLSKA -> ALLEGRO ODBIÓR W PUNKCIE -> PUNKT ODBIORU",
                                "2. Sprawdź czy w polu własnym dla danego typu dokumentu jest id punktu odbioru"
                            });
                    }
                }
                else if (set.IdPunktuOdbioruZPolaWlasnego2)
                {
                    // Same rules as the first custom-field source, but read from the second set of
                    // custom fields.
                    string complexid = dokument.PolaWlasne2.GetWartosc(set.IdPunktuOdbioruZPolaWlasnego2Pola, dokument.Symbol);
                    if (!string.IsNullOrWhiteSpace(complexid))
                    {
                        int idplacowki = 0;
                        if (int.TryParse(complexid, out idplacowki))
                        {
                            var wybranyPunktOdbioru = new PunktyOdbioruZBazy(placowki).WybierzPlacowke(idplacowki);
                            wynik.Items = new object[] { new UrzadWydaniaEPrzesylkiType(wybranyPunktOdbioru.Placowka) };
                            wynik.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(wynik.adres, wybranyPunktOdbioru);
                        }
                        else
                        {
                            throw new KomunikatException("Wartość z id punktu odbioru musi być liczbą całkowitą (" + complexid + ")");
                        }
                    }
                    else
                    {
                        throw new KomunikatZOpisemException("Wartość z pola własnego, gdzie powinno być id punktu odbioru jest pusta",
                            new List<string>()
                            {
                                "1. Sprawdź konfigurację czy wybrane jest właściwe pole własne: SUBIEKT NEXO -> zębatka -> POCZTA POLSKA -> ALLEGRO ODBIÓR W PUNKCIE -> PUNKT ODBIORU",
                                "2. Sprawdź czy w polu własnym dla danego typu dokumentu jest id punktu odbioru"
                            });
                    }
                }
                else if (set.PunktOdbioruZUwag && !string.IsNullOrWhiteSpace(dokument.Uwagi))
                {
                    // Reached only when the remarks are not blank; blank remarks skip this source
                    // silently and leave the parcel without a point. An empty regex setting throws
                    // instead.
                    if (!string.IsNullOrWhiteSpace(set.PunktOdbioruZUwagRegex))
                    {
                        // The whole first match, not a group, is parsed as the id, so the pattern
                        // must match only digits. With pattern \d+ and remarks "odbior 12345" the
                        // id is 12345.
                        var match = Regex.Match(dokument.Uwagi, set.PunktOdbioruZUwagRegex);

                        if (match.Success)
                        {
                            int idplacowki = 0;
                            // A match that does not fit an int, e.g. "99999999999", returns the
                            // parcel as built so far, without a point and without an error.
                            if (!int.TryParse(match.Value, out idplacowki))
                                return wynik;

                            var wybranyPunktOdbioru = new PunktyOdbioruZBazy(placowki).WybierzPlacowke(idplacowki);
                            wynik.Items = new object[] { new UrzadWydaniaEPrzesylkiType(wybranyPunktOdbioru.Placowka) };
                            wynik.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(wynik.adres, wybranyPunktOdbioru);
                        }
                        else
                        {
                            var komunikat = new KomunikatZOpisemException("W uwagach dokumentu nie znaleziono ID Punktu Odbioru.",
                                new List<string>()
                                {
                                    "1. Przejdź do SUBIEKT NEXO -> zębatka -> POCZTA POLSKA -> ALLEGRO ODBIÓR W PUNKCIE -> PUNKT ODBIORU",
                                    "2. Wpisz wyrażenie regularne",
                                    "3. Zapisz zmiany"
                                });

                            throw komunikat;
                        }
                    }
                    else
                    {
                        var komunikat = new KomunikatZOpisemException("Wyrażenie regularne nie zostało uzupełnione!",
                            new List<string>()
                            {
                                "Przejdź do SUBIEKT NEXO -> zębatka -> POCZTA POLSKA -> ALLEGRO ODBIÓR W PUNKCIE -> PUNKT ODBIORU",
                                "Wpisz wyrażenie regularne",
                                "Zapisz zmiany"
                            });

                        throw komunikat;
                    }
                }
            }
            return wynik;
        }

        /// <summary>
        /// Joins the fixed text, the internal number and the external number, each only if enabled,
        /// in that order with " ; ", e.g. "Odziez ; FS 12/A ; 998".
        /// </summary>
        private static string GetOpis(DokumentSubiektNexo dokument, SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia set)
        {
            var opis = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci)) opis.Add(set.StalyOpisZawartosci);
            if (set.WstawiajNumerDokumentuDoOpisu) opis.Add(dokument.NumerWewnetrznyPelny);
            if (set.DodajNumerOryginaluDoZawartosci) opis.Add(dokument.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(opis, " ; ");
        }

        /// <summary>
        /// Value is in hundredths: a net value after discount of 123.456 becomes 12345 by
        /// truncation. The default is returned as stored, and every other case gives 0.
        /// </summary>
        private static int GetWartosc(DokumentSubiektNexo dokument, SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia set)
        {
            if (set.WstawiajWartoscZWartosci)
                return (int)(dokument.WartoscNettoPoRabacie * 100);
            else if (set.WstawiajDomyslna)
                return set.DomyslnaWartosc;
            else if (set.NieWstawiajWartosci)
                return 0;

            return 0;
        }

        /// <summary>
        /// kwotaPobrania is in hundredths, as produced by GetPobranie. Returns null when the final
        /// amount is not positive, so no insurance is sent.
        /// </summary>
        private static UbezpieczenieType GetUbezpieczenie(DokumentSubiektNexo dokument, SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia set, int kwotaPobrania)
        {
            var wynik = new UbezpieczenieType();

            decimal kwotaUbezpieczenia = 0;

            if (set.WstawiajUbezpieczenieZWartosci)
                kwotaUbezpieczenia = dokument.WartoscBruttoPoRabacie;
            else if (set.WstawiajUbezpieczenieDomyslne)
                kwotaUbezpieczenia = set.DomyslnaKwotaUbezpieczenia;

            // Raise to the COD amount: insurance of 50.00 is compared as 5000 against a COD of
            // 7999, so it becomes 79.99. Insurance already at or above the COD stays as it is.
            if (set.ZwiekszajUbezpieczenieDoPobrania)
            {
                if ((int)(kwotaUbezpieczenia * 100) < kwotaPobrania)
                {
                    kwotaUbezpieczenia = (decimal)kwotaPobrania / 100;
                }
            }

            if (kwotaUbezpieczenia > 0)
            {
                wynik.kwota = kwotaUbezpieczenia;
                wynik.rodzaj = set.DomyslnyRodzajUbezpieczenia;
            }
            else wynik = null;

            return wynik;
        }

        /// <summary>
        /// Returns null for documents not marked as cash on delivery. Otherwise the amount goes in
        /// hundredths, truncated (149.999 becomes 14999), always by postal transfer.
        /// </summary>
        private static PobranieType GetPobranie(DokumentSubiektNexo dokument, SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia set, KontoPocztyPolskiej konto)
        {
            var wynik = new PobranieType();
            if (dokument.CzyPobraniowy)
            {
                wynik.kwotaPobrania = (int)(dokument.KwotaPobrania * 100);
                // The bank account from the settings wins over the account's own number unless it
                // is blank.
                wynik.nrb = !string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? set.NumerKontaBankowego : konto.NumerRachunkuBankowego;
                wynik.sposobPobrania = SposobPobraniaType.PRZEKAZ;
                wynik.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.WstawiajSprawdzenieZawartosci;
                wynik.tytulem = set.DomyslnyTytulPrzelewu;
                // The document number is appended after a space to the default title, e.g.
                // "Zamowienie" becomes "Zamowienie FS 7/A".
                if (set.WstawiajNumerDokumentuDoTytulu) wynik.tytulem += " " + dokument.NumerWewnetrznyPelny;
            }
            else wynik = null;

            return wynik;
        }

        /// <summary>
        /// Either trigger is enough: a delivery method in the configured list, or remarks
        /// containing the configured text by ordinal string.Contains. Null remarks never match.
        /// </summary>
        private static bool CzyUstawiacPunktOdbioru(SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia set, DokumentSubiektNexo dokument)
        {
            if (set.UstawPunktOdbioruDlaSposobuDostawy && set.SposobyDostawyZPunktemOdbioru.Contains(dokument.SposobDostawy))
                return true;

            if (set.UstawPunktOdbioruDlaZawartosciUwag && dokument.Uwagi != null && dokument.Uwagi.Contains(set.ZawartoscUwagDoUstawianiaPunktuOdbioru))
                return true;

            return false;
        }
    }
}
