/*
 * Builds a ListPaczkomat shipment from a Subiekt GT document for the InPostAllegroPaczkomaty,
 * InPostAllegroMiniPaczka or InPostAllegroKurier export method. Konwertuj first fills the fields
 * shared by every method: source data, a fresh message id, the sender email and the recipient
 * contact. It then asks the private helpers for the Allegro user id, the payment id and the
 * external number. Each helper picks its source (document notes, a custom field, the delivery
 * address or the account) by checking settings flags in a fixed order. Konwertuj then branches on
 * the method to add the locker data, or the recipient address and amounts. The helpers are static
 * and share no state.
 */
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SUBIEKT_GT.DO_ALLEGRO_INPOST
{
    public class SubiektGtDoAllegroInPost
    {
        /// <summary>
        /// Recipient email and phone are read from AdresDostawy with null-conditional access, so a
        /// document with no delivery address leaves them unset.
        /// </summary>
        public static ListPaczkomat Konwertuj(DokumentSubiektGT paczka, KontoPaczkomaty konto, SubiektGtDoAllegroInPostUstawienia ustawienia, MetodaEksportuEnum metoda, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {
            var paczkaNowa = new ListPaczkomat();
            paczkaNowa.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.DataImportu, konto);
            paczkaNowa.MetodaEksportu = metoda;

            // The "N" format gives 32 hex digits with no hyphens, so every conversion carries a
            // new message id.
            paczkaNowa.IdKomunikatu = System.Guid.NewGuid().ToString("N");
            paczkaNowa.AutoLabels = ustawienia.AutoLabels;
            paczkaNowa.EmailNadawcy = konto.Email;

            paczkaNowa.EmailOdbiorcy = paczka.AdresDostawy?.Email;
            paczkaNowa.NumerTelefonuOdbiorcy = paczka.AdresDostawy?.Telefon;

            // GetIdUzytkownika can throw KomunikatZOpisemException, which stops the conversion
            // before the payment id and the external number are filled.
            paczkaNowa.IdUzytkownikaAllegro = GetIdUzytkownika(paczka, ustawienia, konto, kontaAllegro);
            paczkaNowa.IdPlatnosciAllegro = GetKartaPlatnosci(paczka, ustawienia);
            paczkaNowa.NumerZewnetrzny = GetNumerZewnetrzny(paczka, ustawienia);

            // Left empty for every method, including the ones that fall through all branches
            // below.
            paczkaNowa.PlacowkaOdbioru = string.Empty;

            // A metoda value outside the three handled ones returns a shipment that has only the
            // common fields filled.
            if (metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty)
            {
                // The locker address is non-empty only when SymbolPaczkomatuZNazwy is set, even if
                // the symbol itself came from the notes or a custom field.
                paczkaNowa.Paczkomat = GetSymbolPaczkomatu(paczka, ustawienia);
                paczkaNowa.AdresPaczkomatu = GetAdresPaczkomatu(paczka, ustawienia);
                paczkaNowa.PaczkomatAlternatywny = string.Empty;
                // The account's locker is copied only when the account drops parcels off at a
                // locker; otherwise the field is an empty string.
                paczkaNowa.PaczkomatNadawcy = konto.NadanieWPaczkomacie ? konto.Paczkomat : string.Empty;
                paczkaNowa.NadanieWPaczkomacie = konto.NadanieWPaczkomacie;
                // A custom sender is attached only when the account has InnyNadawca set; otherwise
                // Nadawca stays null.
                paczkaNowa.Nadawca = konto.InnyNadawca ? konto.DaneNadawcy : null;
                
                // The operator window is shown only when both the setting and the AdminPrefs
                // feature flag are on; otherwise the fixed type from the settings is used.
                if (ustawienia.TypPaczkiWpisywanyPrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWprowadzanieGabarytuPaczkomatu)
                {
                    IWyborGabarytuPaczkomatu okno = WyborGabarytuPaczkomatuFactory.Get();
                    paczkaNowa.TypPaczki = okno.Wybierz();
                }
                else
                {
                    paczkaNowa.TypPaczki = ustawienia.TypPaczki;
                }

                paczkaNowa.KodNadania = string.Empty;
                
                paczkaNowa.KwotaPobrania = paczka.KwotaPobrania;
                // Insurance precedence: the document value wins; the configured default is used
                // only if that is off and defaults are enabled; otherwise KwotaUbezpieczenia is
                // not assigned here.
                if (ustawienia.PaczkomatyUbezpieczenieZWartosci)
                {
                    paczkaNowa.KwotaUbezpieczenia = paczka.Wartosc;
                }
                else
                {
                    if (ustawienia.PaczkomatyWstawiajDomyslneUbezpieczenie)
                    {
                        paczkaNowa.KwotaUbezpieczenia = ustawienia.PaczkomatyDomyslneUbezpieczenie;
                    }
                }
            }
            else  if (metoda == MetodaEksportuEnum.InPostAllegroMiniPaczka)
            {
                // Each address part falls back to an empty string when there is no delivery
                // address. The whole Nazwa goes into NazwaFirmy with the first and last name left
                // empty, and the email is read from AdresZDokumentu, not from AdresDostawy.
                paczkaNowa.Odbiorca = new OdbiorcaPaczkomat()
                {
                    NazwaFirmy = paczka.AdresDostawy?.Nazwa ?? string.Empty,
                    Nazwisko = string.Empty,
                    Imie = string.Empty,
                    Wojewodztwo = string.Empty,
                    Miejscowosc = paczka.AdresDostawy?.Miasto ?? string.Empty,
                    KodPocztowy = paczka.AdresDostawy?.KodPocztowy ?? string.Empty,
                    Ulica = paczka.AdresDostawy?.Ulica ?? string.Empty,
                    NumerDomu = paczka.AdresDostawy?.NumerDomu ?? string.Empty,
                    NumerLokalu = paczka.AdresDostawy?.NumerLokalu ?? string.Empty,
                    Email = paczka.AdresZDokumentu?.Email ?? string.Empty,
                    Telefon = paczka.AdresDostawy?.Telefon ?? string.Empty,
                };

                paczkaNowa.KwotaPobrania = paczka.KwotaPobrania;
                // Same precedence as the locker branch, but driven by the MiniPaczka settings.
                if (ustawienia.MiniPaczkaUbezpieczenieZWartosci)
                {
                    paczkaNowa.KwotaUbezpieczenia = paczka.Wartosc;
                }
                else
                {
                    if (ustawienia.MiniPaczkaWstawiajDomyslneUbezpieczenie)
                    {
                        paczkaNowa.KwotaUbezpieczenia = ustawienia.MiniPaczkaDomyslneUbezpieczenie;
                    }
                }
            }
            else if (metoda == MetodaEksportuEnum.InPostAllegroKurier)
            {
                paczkaNowa.Odbiorca = new OdbiorcaPaczkomat()
                {
                    NazwaFirmy = paczka.AdresDostawy?.Nazwa ?? string.Empty,
                    Nazwisko = string.Empty,
                    Imie = string.Empty,
                    Wojewodztwo = string.Empty,
                    Miejscowosc = paczka.AdresDostawy?.Miasto ?? string.Empty,
                    KodPocztowy = paczka.AdresDostawy?.KodPocztowy ?? string.Empty,
                    Ulica = paczka.AdresDostawy?.Ulica ?? string.Empty,
                    NumerDomu = paczka.AdresDostawy?.NumerDomu ?? string.Empty,
                    NumerLokalu = paczka.AdresDostawy?.NumerLokalu ?? string.Empty,
                    Email = paczka.AdresZDokumentu?.Email ?? string.Empty,
                    Telefon = paczka.AdresDostawy?.Telefon ?? string.Empty,
                };

                // This branch sets cash on delivery only; no insurance amount is assigned.
                paczkaNowa.KwotaPobrania = paczka.KwotaPobrania;
            }

            return paczkaNowa;
        }

        /// <summary>
        /// Reads AdresDostawy without a null check, so this needs a delivery address whenever
        /// SymbolPaczkomatuZNazwy is set. For example, Nazwa "N", KodPocztowy "K" and Miasto "M"
        /// give "N, K M, " followed by the text from StringUtils.GetUlicaZNumerem.
        /// </summary>
        private static string GetAdresPaczkomatu(DokumentSubiektGT dokument, SubiektGtDoAllegroInPostUstawienia ustawienia)
        {
            if (ustawienia.SymbolPaczkomatuZNazwy)
            {
                var adres = dokument.AdresDostawy;
                return adres.Nazwa + ", " + adres.KodPocztowy + " "
                             + adres.Miasto + ", "
                             + StringUtils.GetUlicaZNumerem(adres.Ulica, adres.NumerDomu, adres.NumerLokalu);
            }

            return string.Empty;
        }

        /// <summary>
        /// The first enabled source wins: notes, then name, then custom field. A source that is
        /// enabled but finds nothing returns an empty string instead of trying the next one.
        /// </summary>
        private static string GetSymbolPaczkomatu(DokumentSubiektGT paczka, SubiektGtDoAllegroInPostUstawienia ustawienia)
        {
            if (ustawienia.SymbolPaczkomatuZOpisu)
            {
                // The whole match is returned, not a capture group, so the pattern itself must
                // match only the symbol.
                var match = Regex.Match(paczka.Uwaga, ustawienia.SymbolPaczkomatuZOpisuRegex);

                if (match.Success)
                {
                    return match.Value;
                }

                return string.Empty;
            }

            if (ustawienia.SymbolPaczkomatuZNazwy)
            {
                var nazwa = paczka.AdresDostawy.Nazwa;
                // Every occurrence of the configured text is removed. For example, name "XX ABC01"
                // with removal text "XX " gives "ABC01". A null name gives an empty string.
                return (string.IsNullOrEmpty(ustawienia.SymbolPaczkomatuZNazwyDoUsuniecia)
                           ? nazwa
                           : nazwa?.Replace(ustawienia.SymbolPaczkomatuZNazwyDoUsuniecia, "")) ?? string.Empty;
            }

            if (ustawienia.SymbolPaczkomatuZPolaWlasnego)
            {
                // The first definition whose TypDokumentu equals the document's type is used;
                // documents of other types get an empty symbol.
                var definicjaPolaWlasnego =
                    ustawienia.PolaWlasneDoSymboluPaczkomatu.FirstOrDefault(x => x.TypDokumentu == paczka.TypDokumentu);

                if (definicjaPolaWlasnego != null)
                {
                    string wartoscPolaWlasnego = paczka.PolaWlasne.PobierzZawartoscPolaPoNazwie(definicjaPolaWlasnego.NazwaKolumny);

                    // A null or whitespace-only pattern returns the raw custom field value
                    // unchanged.
                    if (!string.IsNullOrWhiteSpace(ustawienia.SymbolPaczkomatuZPolaWlasnegoRegex))
                    {
                        var matches = Regex.Match(wartoscPolaWlasnego, ustawienia.SymbolPaczkomatuZPolaWlasnegoRegex);

                        if (matches.Success)
                        {
                            return matches.Value;
                        }

                        return string.Empty;
                    }

                    return wartoscPolaWlasnego;
                }

                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// The notes are checked before the custom field. The custom field value is returned as
        /// stored, with no pattern applied.
        /// </summary>
        private static string GetKartaPlatnosci(DokumentSubiektGT paczka, SubiektGtDoAllegroInPostUstawienia ustawienia)
        {
            if (ustawienia.NumerKartyPlatnosciZOpisu)
            {
                var match = Regex.Match(paczka.Uwaga, ustawienia.NumerKartyPlatnosciZOpisuRegex);

                if (match.Success)
                {
                    return match.Value;
                }

                return string.Empty;
            }

            if (ustawienia.NumerKartyPlatnosciZPolaWlasnego)
            {
                var definicjaPolaWlasnego =
                    ustawienia.PolaWlasneDoNumerKartyPlatnosci.FirstOrDefault(x => x.TypDokumentu == paczka.TypDokumentu);

                if (definicjaPolaWlasnego != null)
                {
                    return paczka.PolaWlasne.PobierzZawartoscPolaPoNazwie(definicjaPolaWlasnego.NazwaKolumny);
                }

                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Five sources are checked in a fixed order, and the first enabled flag decides the result
        /// even when that source yields nothing. The two login-based modes turn a login into a
        /// numeric id through kontaAllegro.
        /// </summary>
        private static string GetIdUzytkownika(
            DokumentSubiektGT paczka,
            SubiektGtDoAllegroInPostUstawienia ustawienia,
            KontoPaczkomaty konto,
            IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {
            if (ustawienia.IdUzytkownikaZUstawienKonta)
            {
                return konto.IdUzytkownikaAllegro;
            }

            if (ustawienia.IdUzytkownikaZOpisu)
            {
                var match = Regex.Match(paczka.Uwaga, ustawienia.IdUzytkownikaZOpisuRegex);

                if (match.Success)
                {
                    return match.Value;
                }

                return string.Empty;
            }

            if (ustawienia.IdUzytkownikaNaPodstawieLoginuZUwag)
            {
                if (string.IsNullOrWhiteSpace(ustawienia.IdUzytkownikaNaPodstawieLoginuZUwagRegex))
                {
                    // Thrown only in login-from-notes mode with a blank pattern, which aborts the
                    // whole Konwertuj call. The message and steps point the user to the settings
                    // screen.
                    throw new KomunikatZOpisemException(
                        "Nie podano wyrażenia regularnego do wyciągnięcia loginu sprzedającego na allegro z uwag dokumentu",
                        new System.Collections.Generic.List<string>
                        {
                            "1. Przejdź do ustawień SUBIEKT GT -> zębatka -> KURIERZY -> ALLEGRO INPOST",
                            "2. Wprowadź wyrażenie regularne do wyciągania loginu z uwag."
                        });
                }

                var match = Regex.Match(paczka.Uwaga, ustawienia.IdUzytkownikaNaPodstawieLoginuZUwagRegex);

                if (match.Success)
                {
                    if (!string.IsNullOrWhiteSpace(match.Value))
                    {
                        // The trimmed login is passed to the lookup, and the returned long is
                        // written as a decimal string. For example, 12345 becomes "12345".
                        string login = match.Value.Trim();

                        long idUzytkownika = kontaAllegro.ZnajdzIdUzytkownikaPoLoginie(login);
                        return idUzytkownika.ToString();
                    }

                    // The marker strings let a whitespace-only match ("Regex-Empty") be told apart
                    // from no match at all ("Regex-failed"); either marker is returned in place of
                    // an id.
                    return "Regex-Empty";
                }

                return "Regex-failed";
            }

            if (ustawienia.IdUzytkownikaZPolaWlasnego)
            {
                var definicjaPolaWlasnego =
                    ustawienia.PolaWlasneDoIdUzytkownika.FirstOrDefault(x => x.TypDokumentu == paczka.TypDokumentu);

                if (definicjaPolaWlasnego != null)
                {
                    string wartoscPolaWlasnego =
                        paczka.PolaWlasne.PobierzZawartoscPolaPoNazwie(definicjaPolaWlasnego.NazwaKolumny);

                    // Only a null or empty pattern skips filtering. A whitespace-only pattern is
                    // still applied here, unlike the check in the custom-field symbol path.
                    if (!string.IsNullOrEmpty(ustawienia.IdUzytkownikaZPolaWlasnegoRegex))
                    {
                        var match = Regex.Match(wartoscPolaWlasnego, ustawienia.IdUzytkownikaZPolaWlasnegoRegex);

                        if (match.Success)
                        {
                            wartoscPolaWlasnego = match.Value;
                        }
                        else
                        {
                            wartoscPolaWlasnego = string.Empty;
                        }
                    }

                    return wartoscPolaWlasnego;
                }

                return string.Empty;
            }

            if (ustawienia.IdUzytkownikaNaPodstawieLoginuZPolaWlasnego)
            {
                var definicjaPolaWlasnego =
                    ustawienia.PolaWlasneDoLoginuUzytkownika.FirstOrDefault(x => x.TypDokumentu == paczka.TypDokumentu);

                if (definicjaPolaWlasnego != null)
                {
                    string wartoscPolaWlasnego =
                        paczka.PolaWlasne.PobierzZawartoscPolaPoNazwie(definicjaPolaWlasnego.NazwaKolumny);

                    if (!string.IsNullOrEmpty(ustawienia.IdUzytkownikaNaPodstawieLoginuZPolaWlasnegoRegex))
                    {
                        var match = Regex.Match(wartoscPolaWlasnego, ustawienia.IdUzytkownikaNaPodstawieLoginuZPolaWlasnegoRegex);

                        if (match.Success)
                        {
                            wartoscPolaWlasnego = match.Value;
                        }
                        else
                        {
                            wartoscPolaWlasnego = string.Empty;
                        }
                    }

                    // The lookup runs only for a non-blank value. Unlike the notes path, the value
                    // is passed untrimmed.
                    if (!string.IsNullOrWhiteSpace(wartoscPolaWlasnego))
                    {
                        return kontaAllegro.ZnajdzIdUzytkownikaPoLoginie(wartoscPolaWlasnego).ToString();
                    }

                    return string.Empty;
                }

                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Fragments are added in this order: full, source, final and original number, each only
        /// when its flag is set. Laczenie.ZlaczStringi then joins them with " ;".
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentSubiektGT dokument, SubiektGtDoAllegroInPostUstawienia ust)
        {
            var fragmenty = new System.Collections.Generic.List<string>();

            if (ust.DodajNumerDoNrZewn)
            {
                fragmenty.Add(dokument.NumerPelny);
            }

            if (ust.DodajNumerDokumentuZrodlowegoDoNrZewn)
            {
                fragmenty.Add(dokument.NumerZrodlowy);
            }

            if (ust.DodajNumerDokumentuFinalnegoDoNrZewn)
            {
                fragmenty.Add(dokument.NumerKoncowy);
            }

            if (ust.DodajNumerOryginaluDoNrZewn)
            {
                fragmenty.Add(dokument.NumerOryginalu);
            }

            return Laczenie.ZlaczStringi(fragmenty, " ;");
        }
    }
}
