/*
 * Converts a Subiekt GT document into one of three Allegro-linked InPost ShipX shipment records,
 * chosen by the export method passed to Konwertuj. Konwertuj fills the shared fields itself:
 * sender, recipient, sending method, cash on delivery and, for two of the services, insurance. It
 * hands the parcel list, reference text, payment-card number, Allegro user id and target locker
 * symbol to private helpers. Each helper reads from the source its settings switch on: the
 * document remark, the delivery-address name or a custom field picked by document type. Some
 * helpers open operator dialogs when a setting and its AdminPrefs feature flag are both on.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.DO_ALLEGRO_INPOST
{
    public class SubiektGtDoAllegroInPostShipx
    {
        /// <summary>
        /// Returns a different ListInPostShipX subtype for each of the three supported export
        /// methods. The three branches follow the same order of steps but differ in how parcels are
        /// built, whether a locker and insurance are set, and which Usluga they stamp. Any other
        /// method value throws.
        /// </summary>
        public static ListInPostShipX Konwertuj(DokumentSubiektGT dokument, KontoInPostShipX konto, SubiektGtDoAllegroInPostUstawienia ustawienia, MetodaEksportuEnum metoda, Model.INTERFEJSY.IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {
            // A single attribute service is created per call and passed to GetPodpaczki, where it
            // is used only to read the parcel count.
            var atrybutyService = new AtrybutySubiektGtService();

            if (metoda == MetodaEksportuEnum.InPostShipXAllegroPolecony)
            {
                // Mini-package branch: parcels come from GetPodpaczki, so the count, weight and
                // dimensions rules apply, and no target locker is set.
                var rekord = new ListInPostMiniPaczkaAllegro();
                rekord.Nadawca = konto.Nadawca;
                rekord.Odbiorca = KontrahentSubiektGtDoOdbiorcaInPostShipX.GetOdbiorca(dokument);

                rekord.Podpaczki = GetPodpaczki(dokument, ustawienia, atrybutyService);
                // Starts blank; nothing in this class fills it.
                rekord.NumerListu = string.Empty;
                rekord.Referencja = GetReferencja(dokument, ustawienia);

                rekord.IdTransakcjiAllegro = GetKartaPlatnosci(dokument, ustawienia);
                rekord.IdUzytkownikaAllegro = GetIdUzytkownika(dokument, ustawienia, kontaAllegro);


                // A true NadanieWPaczkomacie on the account forces OdbiorPrzezKuriera whatever the
                // settings say. Otherwise the configured default sending method is used.
                if (konto.NadanieWPaczkomacie == true)
                {
                    rekord.SposobNadania = SposobNadaniaPrzesylki.OdbiorPrzezKuriera;
                }
                else
                {
                    rekord.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                }

                rekord.Pobranie = new KwotaInPost();
                // The cash-on-delivery amount is copied from the document as is. The currency
                // falls back to DomyslnaWaluta when the document currency is null or "", for
                // example Waluta "" with default "PLN" gives "PLN".
                rekord.Pobranie.Kwota = dokument.KwotaPobrania;
                rekord.Pobranie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(rekord.Pobranie.Waluta))
                {
                    rekord.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
                }

                rekord.Ubezpieczenie = new KwotaInPost();
                // The document value takes precedence over the default insurance amount. With
                // neither flag set, Kwota is never assigned here, but the currency is still filled
                // below.
                if (ustawienia.MiniPaczkaUbezpieczenieZWartosci == true)
                {
                    rekord.Ubezpieczenie.Kwota = dokument.Wartosc;
                }
                else if (ustawienia.MiniPaczkaWstawiajDomyslneUbezpieczenie == true)
                {
                    rekord.Ubezpieczenie.Kwota = ustawienia.MiniPaczkaDomyslneUbezpieczenie;
                }
                rekord.Ubezpieczenie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(rekord.Ubezpieczenie.Waluta))
                {
                    rekord.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
                }

                rekord.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
                rekord.MetodaEksportu = metoda;
                rekord.Usluga = UslugaInPostShipX.PoleconyAllegro;

                return rekord;
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty)
            {
                // Locker branch: parcels come from GetPodpaczkiPaczkomaty, which gives a single
                // parcel described by a size template, and a target locker symbol is added.
                var rekord = new ListInPostPaczkomatyAllegro();
                rekord.Nadawca = konto.Nadawca;
                rekord.Odbiorca = KontrahentSubiektGtDoOdbiorcaInPostShipX.GetOdbiorca(dokument);

                // The configured condition is evaluated against the document. When it holds, the
                // recipient built just above is replaced by the contractor's main address.
                var boolWarunkowy = new BoolWarunkowySubiektGtService(ustawienia.PaczkomatWstawAdresGlownyGdy, dokument);
                if (boolWarunkowy.CzyZaznaczyc() == true)
                {
                    rekord.Odbiorca = KontrahentSubiektGtDoOdbiorcaInPostShipX.GetAdresGlowny(dokument);
                }

                rekord.Podpaczki = GetPodpaczkiPaczkomaty(dokument, ustawienia);
                rekord.NumerListu = string.Empty;
                rekord.Referencja = GetReferencja(dokument, ustawienia);

                rekord.IdTransakcjiAllegro = GetKartaPlatnosci(dokument, ustawienia);
                rekord.IdUzytkownikaAllegro = GetIdUzytkownika(dokument, ustawienia, kontaAllegro);


                if (konto.NadanieWPaczkomacie == true)
                {
                    rekord.SposobNadania = SposobNadaniaPrzesylki.OdbiorPrzezKuriera;
                    // The sending locker is filled from the account only when posting through a
                    // locker. Otherwise it is explicitly set to an empty string.
                    rekord.PaczkomatNadawczy = konto.PaczkomatNadawczy;
                }
                else
                {
                    rekord.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                    rekord.PaczkomatNadawczy = string.Empty;
                }
                // Can be empty when no locker source is enabled, when a regex finds nothing or
                // when no custom field matches the document type.
                rekord.PaczkomatDocelowy = GetSymbolPaczkomatu(dokument, ustawienia);


                rekord.Pobranie = new KwotaInPost();
                rekord.Pobranie.Kwota = dokument.KwotaPobrania;
                rekord.Pobranie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(rekord.Pobranie.Waluta))
                {
                    rekord.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
                }

                rekord.Ubezpieczenie = new KwotaInPost();
                // Same precedence as the mini-package branch, but it uses the separate Paczkomaty
                // insurance settings.
                if (ustawienia.PaczkomatyUbezpieczenieZWartosci == true)
                {
                    rekord.Ubezpieczenie.Kwota = dokument.Wartosc;
                }
                else if (ustawienia.PaczkomatyWstawiajDomyslneUbezpieczenie == true)
                {
                    rekord.Ubezpieczenie.Kwota = ustawienia.PaczkomatyDomyslneUbezpieczenie;
                }
                rekord.Ubezpieczenie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(rekord.Ubezpieczenie.Waluta))
                {
                    rekord.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
                }

                rekord.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
                rekord.MetodaEksportu = metoda;
                rekord.Usluga = UslugaInPostShipX.PaczkomatyAllegro;

                return rekord;
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroKurier)
            {
                // Courier branch: it uses the same parcel rules as the mini-package branch. Unlike
                // the other two branches, no Ubezpieczenie is assigned here.
                var rekord = new ListInPostShipXKurierAllegro();
                rekord.Nadawca = konto.Nadawca;
                rekord.Odbiorca = KontrahentSubiektGtDoOdbiorcaInPostShipX.GetOdbiorca(dokument);

                rekord.Podpaczki = GetPodpaczki(dokument, ustawienia, atrybutyService);
                rekord.NumerListu = string.Empty;
                rekord.Referencja = GetReferencja(dokument, ustawienia);

                rekord.IdTransakcjiAllegro = GetKartaPlatnosci(dokument, ustawienia);
                rekord.IdUzytkownikaAllegro = GetIdUzytkownika(dokument, ustawienia, kontaAllegro);

                if (konto.NadanieWPaczkomacie == true)
                {
                    rekord.SposobNadania = SposobNadaniaPrzesylki.OdbiorPrzezKuriera;
                }
                else
                {
                    rekord.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                }

                rekord.Pobranie = new KwotaInPost();
                rekord.Pobranie.Kwota = dokument.KwotaPobrania;
                rekord.Pobranie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(rekord.Pobranie.Waluta))
                {
                    rekord.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
                }

                rekord.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
                rekord.MetodaEksportu = metoda;
                rekord.Usluga = UslugaInPostShipX.KurierAllegro;

                return rekord;
            }
            else
            {
                // Reached for every MetodaEksportuEnum value other than the three Allegro ShipX
                // methods.
                throw new NotImplementedException();
            }

        }

        /// <summary>
        /// Builds iloscPaczek identical-rule parcels. Weight and dimensions are resolved separately
        /// for each parcel, so an operator dialog opens once per parcel: three parcels means three
        /// prompts.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoAllegroInPostUstawienia ustawienia, AtrybutySubiektGtService atrybutyService)
        {
            int iloscPaczek = 1;
            // The count defaults to 1 and is read from the document attribute only when
            // LiczbaPaczek is non-null and has entries. If GetCalkowita returns 0 or a negative
            // number, the loop never runs and an empty list is returned.
            if (ustawienia.LiczbaPaczek?.Any() == true)
            {
                iloscPaczek = atrybutyService.GetCalkowita(dokument, ustawienia.LiczbaPaczek);
            }

            var podpaczki = new List<PodpaczkaInPostShipX>();
            for (int i = 0; i < iloscPaczek; i++)
            {
                var podpaczka = new PodpaczkaInPostShipX();
                // Weight priority: the document's item weight first, then the operator prompt
                // (only if the version feature is also enabled), and otherwise DomyslnaWagaPaczki.
                if (ustawienia.WagaZPozycjiDokumentu == true)
                {
                    podpaczka.Waga = dokument.WagaPozycji;
                }
                else if (ustawienia.WagaWpisywanaPrzezOperatora == true && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWpisywanieWagiPrzesylkiPrzezOperatora)
                {
                    var czyZpytaniaOWage = View.PRZEWOZNIK.COMON.WpisanieWagiPrzesylkiFactory.Get();
                    podpaczka.Waga = czyZpytaniaOWage.Wpisz();
                }
                else
                {
                    podpaczka.Waga = ustawienia.DomyslnaWagaPaczki;
                }

                // Fixed default dimensions win over the operator prompt. If neither applies,
                // Dlugosc, Wysokosc and Szerokosc are left unassigned.
                if (ustawienia.WstawiajDomyslneWymiary == true)
                {
                    podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                    podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
                    podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
                }
                else if (ustawienia.WymiaryWpisywanePrzezOperatora == true && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWpisaniewWymiarowPrzezOperatora)
                {
                    var czyZpytaniaOWymiaryPaczki = View.PRZEWOZNIK.COMON.WpisanieWymiarowPaczkiFactory.Get();
                    var wymiary = czyZpytaniaOWymiaryPaczki.Wpisz();
                    podpaczka.Dlugosc = wymiary.Dlugosc;
                    podpaczka.Wysokosc = wymiary.Wysokosc;
                    podpaczka.Szerokosc = wymiary.Szerokosc;
                }

                podpaczki.Add(podpaczka);
            }

            return podpaczki;
        }

        /// <summary>
        /// Always returns exactly one parcel, and only its Szablon (the size template) is set.
        /// Weight and dimensions are not used for lockers.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczkiPaczkomaty(DokumentSubiektGT dokument, SubiektGtDoAllegroInPostUstawienia ustawienia)
        {

            var podpaczka = new PodpaczkaInPostShipX();

            // Template priority: the operator's choice when both the setting and the feature flag
            // are on, then a template derived from weight ranges, and otherwise the fixed
            // TypPaczki. Every path stores the enum value's ToString text.
            if (ustawienia.TypPaczkiWpisywanyPrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWprowadzanieGabarytuPaczkomatu)
            {
                var czyZpytaniaOGabatyt = View.PRZEWOZNIK.INPOST_SHIPX.WyborGabarytuPaczkomatuFactory.Get();
                podpaczka.Szablon = czyZpytaniaOGabatyt.Wybierz().ToString();
            }
            else if (ustawienia.TypZWagi == true)
            {
                // Any exception from Wyznacz, for example one raised for a weight it cannot place
                // in TypZWagiZakresy, is swallowed, and the operator is asked to choose the size
                // instead. The operator prompt here is not gated by the feature flag.
                var gabaryt = new GabarytZWagi(ustawienia.TypZWagiZakresy);
                try
                {
                    var typPaczki = gabaryt.Wyznacz(dokument.WagaPozycji);
                    podpaczka.Szablon = typPaczki.ToString();
                }
                catch (Exception)
                {
                    var czyZpytaniaOGabatyt = View.PRZEWOZNIK.INPOST_SHIPX.WyborGabarytuPaczkomatuFactory.Get();
                    podpaczka.Szablon = czyZpytaniaOGabatyt.Wybierz().ToString();
                }
            }
            else
            {
                podpaczka.Szablon = ustawienia.TypPaczki.ToString();
            }

            return new List<PodpaczkaInPostShipX>() { podpaczka };
        }

        /// <summary>
        /// Used only with SymbolPaczkomatuZNazwy. It formats the delivery address as "Nazwa,
        /// KodPocztowy Miasto, street", for example "A, 00-001 B, " followed by the result of
        /// GetUlicaZNumerem. Otherwise it returns an empty string.
        /// </summary>
        private static string GetAdresPaczkomatu(DokumentSubiektGT dokument, SubiektGtDoAllegroInPostUstawienia ustawienia)
        {
            if (ustawienia.SymbolPaczkomatuZNazwy == true)
            {
                var adresDostawy = dokument.AdresDostawy;
                return adresDostawy.Nazwa + ", " + adresDostawy.KodPocztowy + " " + adresDostawy.Miasto + ", " + DorvaTor.Model.UTILS.StringUtils.GetUlicaZNumerem(adresDostawy.Ulica, adresDostawy.NumerDomu, adresDostawy.NumerLokalu);
            }

            return string.Empty;
        }

        /// <summary>
        /// Sources are checked in a fixed order (remark regex, delivery-address name, custom
        /// field), and the first enabled one decides the result even when it yields nothing. Later
        /// sources are not tried as a fallback.
        /// </summary>
        private static string GetSymbolPaczkomatu(DokumentSubiektGT paczka, SubiektGtDoAllegroInPostUstawienia ustawienia)
        {
            if (ustawienia.SymbolPaczkomatuZOpisu == true)
            {
                // match.Value is the whole match, not a capture group, so any context the pattern
                // matches around the symbol is returned as well.
                var match = System.Text.RegularExpressions.Regex.Match(paczka.Uwaga, ustawienia.SymbolPaczkomatuZOpisuRegex);
                if (match.Success)
                {
                    return match.Value;
                }
                return string.Empty;
            }

            if (ustawienia.SymbolPaczkomatuZNazwy == true)
            {
                // With nothing configured to strip, Nazwa is returned unchanged and may be null.
                // The Replace path below turns null into an empty string instead.
                if (string.IsNullOrEmpty(ustawienia.SymbolPaczkomatuZNazwyDoUsuniecia) == true)
                {
                    return paczka.AdresDostawy.Nazwa;
                }

                // Replace removes every occurrence: Nazwa "XABCX" with "X" to remove gives "ABC".
                return paczka.AdresDostawy.Nazwa?.Replace(ustawienia.SymbolPaczkomatuZNazwyDoUsuniecia, string.Empty) ?? string.Empty;
            }

            if (ustawienia.SymbolPaczkomatuZPolaWlasnego == true)
            {
                // The first configured custom field whose TypDokumentu equals the document's type
                // is used. If no entry exists for that type, the result is empty.
                var pole = ustawienia.PolaWlasneDoSymboluPaczkomatu.FirstOrDefault(x => x.TypDokumentu == paczka.TypDokumentu);
                if (pole != null)
                {
                    var doMatch = paczka.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
                    // A null, empty or whitespace regex means the raw field content is returned.
                    // With a regex, a failed match returns an empty string.
                    if (string.IsNullOrWhiteSpace(ustawienia.SymbolPaczkomatuZPolaWlasnegoRegex) == false)
                    {
                        var match = System.Text.RegularExpressions.Regex.Match(doMatch, ustawienia.SymbolPaczkomatuZPolaWlasnegoRegex);
                        if (match.Success)
                        {
                            return match.Value;
                        }
                        return string.Empty;
                    }

                    return doMatch;
                }

                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Follows the same source pattern as GetSymbolPaczkomatu: the remark regex first, then the
        /// custom field.
        /// </summary>
        private static string GetKartaPlatnosci(DokumentSubiektGT paczka, SubiektGtDoAllegroInPostUstawienia ustawienia)
        {
            if (ustawienia.NumerKartyPlatnosciZOpisu == true)
            {
                var match = System.Text.RegularExpressions.Regex.Match(paczka.Uwaga, ustawienia.NumerKartyPlatnosciZOpisuRegex);
                if (match.Success)
                {
                    return match.Value;
                }
                return string.Empty;
            }

            if (ustawienia.NumerKartyPlatnosciZPolaWlasnego == true)
            {
                var pole = ustawienia.PolaWlasneDoNumerKartyPlatnosci.FirstOrDefault(x => x.TypDokumentu == paczka.TypDokumentu);
                if (pole != null)
                {
                    string doMatch = paczka.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
                    // Unlike the locker lookup, a failed regex match here keeps the raw field
                    // content rather than returning empty.
                    if (string.IsNullOrWhiteSpace(ustawienia.NumerKartyPlatnosciZPolaWlasnegoRegex) == false)
                    {
                        var match = System.Text.RegularExpressions.Regex.Match(doMatch, ustawienia.NumerKartyPlatnosciZPolaWlasnegoRegex);
                        if (match.Success)
                        {
                            doMatch = match.Value;
                        }
                    }

                    return doMatch;
                }

                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Four sources are checked in order, and the first one enabled decides the result. Two of
        /// them give the id directly (remark regex, custom field). The other two extract a login
        /// and resolve it to an id through kontaAllegro.
        /// </summary>
        private static string GetIdUzytkownika(DokumentSubiektGT paczka, SubiektGtDoAllegroInPostUstawienia ustawienia, Model.INTERFEJSY.IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {

            if (ustawienia.IdUzytkownikaZOpisu == true)
            {
                var match = System.Text.RegularExpressions.Regex.Match(paczka.Uwaga, ustawienia.IdUzytkownikaZOpisuRegex);
                if (match.Success)
                {
                    return match.Value;
                }
                return string.Empty;
            }

            if (ustawienia.IdUzytkownikaNaPodstawieLoginuZUwag == true)
            {
                // A missing regex stops the conversion with a message that tells the operator to
                // enter the pattern in the Allegro InPost courier settings.
                if (string.IsNullOrWhiteSpace(ustawienia.IdUzytkownikaNaPodstawieLoginuZUwagRegex))
                {
                    throw new ModelSTD.WYJATKI.KomunikatZOpisemException("Nie podano wyrażenia regularnego do wyciągnięcia loginu sprzedającego na allegro z uwag dokumentu", new List<string>()
                    {
                        "1. Przejdź do ustawień SUBIEKT GT -> zębatka -> KURIERZY -> ALLEGRO INPOST",
                        "2. Wprowadź wyrażenie regularne do wyciągania loginu z uwag.",
                    });
                }
                // A successful but whitespace-only match returns the literal "Regex-Empty", and no
                // match returns "Regex-failed". Either text goes straight into
                // IdUzytkownikaAllegro.
                var match = System.Text.RegularExpressions.Regex.Match(paczka.Uwaga, ustawienia.IdUzytkownikaNaPodstawieLoginuZUwagRegex);
                if (match.Success)
                {
                    if (string.IsNullOrWhiteSpace(match.Value) == false)
                    {
                        // The login is trimmed before the lookup, and the id returned by
                        // ZnajdzIdUzytkownikaPoLoginie is converted to text.
                        string login = match.Value.Trim();
                        var idUzytkownika = kontaAllegro.ZnajdzIdUzytkownikaPoLoginie(login);
                        return idUzytkownika.ToString();
                    }
                    return "Regex-Empty";
                }
                return "Regex-failed";
            }

            if (ustawienia.IdUzytkownikaZPolaWlasnego == true)
            {
                var pole = ustawienia.PolaWlasneDoIdUzytkownika.FirstOrDefault(x => x.TypDokumentu == paczka.TypDokumentu);
                if (pole != null)
                {
                    string doMatch = paczka.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
                    // Only null or "" counts as no regex here, so a whitespace-only pattern is
                    // still applied. A failed match clears the value.
                    if (string.IsNullOrEmpty(ustawienia.IdUzytkownikaZPolaWlasnegoRegex) == false)
                    {
                        var match = System.Text.RegularExpressions.Regex.Match(doMatch, ustawienia.IdUzytkownikaZPolaWlasnegoRegex);
                        if (match.Success)
                        {
                            doMatch = match.Value;
                        }
                        else
                        {
                            doMatch = string.Empty;
                        }
                    }
                    return doMatch;
                }
                return string.Empty;
            }

            if (ustawienia.IdUzytkownikaNaPodstawieLoginuZPolaWlasnego == true)
            {
                // This mirrors the custom-field branch above, but the extracted value is treated
                // as a login and resolved to an id.
                var pole = ustawienia.PolaWlasneDoLoginuUzytkownika.FirstOrDefault(x => x.TypDokumentu == paczka.TypDokumentu);
                if (pole != null)
                {
                    string doMatch = paczka.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
                    if (string.IsNullOrEmpty(ustawienia.IdUzytkownikaNaPodstawieLoginuZPolaWlasnegoRegex) == false)
                    {
                        var match = System.Text.RegularExpressions.Regex.Match(doMatch, ustawienia.IdUzytkownikaNaPodstawieLoginuZPolaWlasnegoRegex);
                        if (match.Success)
                        {
                            doMatch = match.Value;
                        }
                        else
                        {
                            doMatch = string.Empty;
                        }
                    }
                    // The lookup runs only for a non-blank login. A blank field or a failed regex
                    // gives an empty string without any lookup.
                    if (string.IsNullOrWhiteSpace(doMatch) == false)
                    {
                        return kontaAllegro.ZnajdzIdUzytkownikaPoLoginie(doMatch).ToString();
                    }

                    return string.Empty;
                }
                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the reference from the enabled numbers, always in the order NumerPelny,
        /// NumerZrodlowy, NumerKoncowy, NumerOryginalu, then the custom-field content. They are
        /// joined with " ;" by Laczenie.ZlaczStringi.
        /// </summary>
        private static string GetReferencja(DokumentSubiektGT dokument, SubiektGtDoAllegroInPostUstawienia ust)
        {
            var listaStringow = new List<string>();
            if (ust.DodajNumerDoNrZewn == true)
            {
                listaStringow.Add(dokument.NumerPelny);
            }

            if (ust.DodajNumerDokumentuZrodlowegoDoNrZewn == true)
            {
                listaStringow.Add(dokument.NumerZrodlowy);
            }

            if (ust.DodajNumerDokumentuFinalnegoDoNrZewn == true)
            {
                listaStringow.Add(dokument.NumerKoncowy);
            }

            if (ust.DodajNumerOryginaluDoNrZewn == true)
            {
                listaStringow.Add(dokument.NumerOryginalu);
            }

            // The custom field is added only when both the setting and the version feature flag
            // are on, and only if a field is configured for this document's type.
            if (ust.DodajZawartoscPolaDoNrZewn == true && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawianieZawartosciPolaWlasnegoDoNrZewnAllegroInpost)
            {
                var pole = ust.DodajZawartoscPolaDoNrZewnPola.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (pole != null)
                {
                    string daneZPola = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
                    listaStringow.Add(daneZPola);
                }
            }

            var referencja = DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczStringi(listaStringow, " ;");

            return referencja;
        }
    }
}
