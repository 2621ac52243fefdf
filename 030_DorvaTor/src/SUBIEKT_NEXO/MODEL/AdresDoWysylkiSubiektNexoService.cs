/*
 * Builds a shipping address (AdresSubiektNexo) from a Subiekt Nexo document, choosing the data
 * source by the document's delivery-place type. Wyznacz dispatches on that type: a place typed on
 * the document is parsed from three free-text lines, using per-country postal code regexes through
 * WyciagnijKod. The other types go through the GetAdres* helpers, which start from the document's
 * external delivery place (UzupelnijMiejscemDostawy) and then add email, phone and, if blank, the
 * name of the matching party. All members are static and keep no shared state.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    public class AdresDoWysylkiSubiektNexoService
    {
        /// <summary>
        /// Returns a new address object for every supported type. An unhandled MiejsceDostawyTyp
        /// throws NotImplementedException, whose message quotes SposobDostawy. regexyKodu may be
        /// null, which sends postal code extraction to the plain-text fallback in WyciagnijKod.
        /// </summary>
        public static AdresSubiektNexo Wyznacz(DokumentSubiektNexo dokument, List<RegexKodu> regexyKodu = null)
        {
            if (dokument.MiejsceDostawyTyp == TypMiejscaDostawy.WpisanyNaDokumencie)
            {
                var adres = new AdresSubiektNexo();
                adres.Nazwa = dokument.MiejsceDostawy.Linia1;
                adres.Ulica = dokument.MiejsceDostawy.Linia2;
                // If Linia3 carries a ';' separator, the helper takes the country code from Linia3
                // relative to that separator. Otherwise the place's own KodKraju is used. The
                // country code must be known before the next line because it selects the postal
                // code regex.
                adres.KodKraju = dokument.MiejsceDostawy.Linia3.Contains(";") ? dokument.MiejsceDostawy.Linia3.ZwrocPoZnakuAlboCaly(";") : dokument.MiejsceDostawy.KodKraju;
                adres.KodPocztowy = WyciagnijKod(adres.KodKraju, dokument.MiejsceDostawy.Linia3, regexyKodu);
                // A found code is cut out of Linia3 so the remainder is the town. For example,
                // "00-950 Warszawa" with code "00-950" leaves " Warszawa", which is then cut at
                // ';' and trimmed. An empty code (no regex match) keeps Linia3 whole.
                var miejscowosc = string.IsNullOrWhiteSpace(adres.KodPocztowy) ? dokument.MiejsceDostawy.Linia3 : dokument.MiejsceDostawy.Linia3.Replace(adres.KodPocztowy, "");
                adres.Miejscowosc = miejscowosc.ZwrocDoZnakuAlboCaly(";").Trim();

                // A positive Odbiorca Id means a recipient is set, so its contact data wins.
                // Otherwise the contact data comes from Podmiot. Odbiorca itself is read without a
                // null check here.
                if (dokument.Odbiorca.Id > 0)
                {
                    adres.Telefon = dokument.Odbiorca.Telefon;
                    adres.Email = dokument.Odbiorca.Email;
                }
                else
                {
                    adres.Telefon = dokument.Podmiot.Telefon;
                    adres.Email = dokument.Podmiot.Email;
                }
                return adres;
            }
            if (dokument.MiejsceDostawyTyp == TypMiejscaDostawy.Odbiorcy)
            {
                // The recipient path is taken when either the recipient's delivery address or the
                // recipient has a positive Id. With the null-conditional, a missing object counts
                // as not set, and the address then falls back to Podmiot.
                if (dokument.AdresDostawyOdbiorcy?.Id > 0 || dokument.Odbiorca?.Id > 0)
                {
                    return GetAdresOdbiorcy(dokument);
                }
                else
                {
                    return GetAdresPodmiotu(dokument);
                }
            }
            if (dokument.MiejsceDostawyTyp == TypMiejscaDostawy.Nabywca)
            {
                // The buyer/seller party is consulted only for RW documents. Every other symbol
                // with this type resolves to Podmiot.
                if (dokument.Symbol == SymbolDokumentu.RW)
                {
                    if (dokument.AdresDostawyNabywcySprzedawcy?.Id > 0 || dokument.NabywcaSprzedawca?.Id > 0)
                    {
                        return GetAdresNabywcySprzedawcy(dokument);
                    }
                    else
                    {
                        return GetAdresPodmiotu(dokument);
                    }
                }
                else
                {
                    return GetAdresPodmiotu(dokument);
                }
            }
            if (dokument.MiejsceDostawyTyp == TypMiejscaDostawy.Zamawiajacego)
            {
                // Unlike the Odbiorcy branch, non-RW documents here go to GetAdresOdbiorcy without
                // checking any Id first.
                if (dokument.Symbol == SymbolDokumentu.RW)
                {
                    return GetAdresPodmiotu(dokument);
                }
                else
                {
                    return GetAdresOdbiorcy(dokument);
                }
            }
            if (dokument.MiejsceDostawyTyp == TypMiejscaDostawy.Domyslne)
            {
                return GetAdresPodmiotu(dokument);
            }
            throw new System.NotImplementedException("Brak metody wyznaczania adresu dla sposobu dostawy: " + dokument.SposobDostawy);
        }

        /// <summary>
        /// Picks the regex whose KodKraju equals kodKraju exactly; if several entries match, the
        /// first one wins. Failing that, it uses the first entry with a blank KodKraju as the
        /// default. Regex.Match returns an empty Value on no match, so the caller sees "" rather
        /// than null.
        /// </summary>
        public static string WyciagnijKod(string kodKraju, string tekst, List<RegexKodu> regexyKodu)
        {
            if (regexyKodu != null && regexyKodu.Any())
            {
                RegexKodu regexKodu = regexyKodu.FirstOrDefault(x => x.KodKraju == kodKraju);
                if (regexKodu != null)
                {
                    return Regex.Match(tekst, regexKodu.RegexDlaKoduPocztowego)?.Value;
                }
                RegexKodu regexKoduDomyslny = regexyKodu.FirstOrDefault(x => string.IsNullOrWhiteSpace(x.KodKraju));
                if (regexKoduDomyslny != null)
                {
                    return Regex.Match(tekst, regexKoduDomyslny.RegexDlaKoduPocztowego)?.Value;
                }
            }
            // Reached when no list is given, or when neither a country nor a default regex exists.
            // The helper keeps the text before a space as the code, so "00-950 Warszawa" gives
            // "00-950".
            return tekst.ZwrocDoZnakuAlboCaly(" ");
        }

        /// <summary>
        /// Address fields come from the external delivery place. Email and phone come from
        /// NabywcaSprzedawca, or become empty strings when it is null. NabywcaSprzedawca must be
        /// non-null whenever the place has no name, because its Nazwa is then read directly.
        /// </summary>
        private static AdresSubiektNexo GetAdresNabywcySprzedawcy(DokumentSubiektNexo dokument)
        {
            var adres = UzupelnijMiejscemDostawy(dokument);
            adres.Email = dokument.NabywcaSprzedawca?.Email ?? string.Empty;
            adres.Telefon = dokument.NabywcaSprzedawca?.Telefon ?? string.Empty;

            if (string.IsNullOrWhiteSpace(adres.Nazwa))
            {
                adres.Nazwa = dokument.NabywcaSprzedawca.Nazwa;
            }
            return adres;
        }

        /// <summary>
        /// Uses the stored delivery address when its Id is positive. The party's name is copied
        /// only when that address is the party's own main address (Id equals IdAdresu), so a
        /// separate delivery address keeps its own blank name. Otherwise the whole address comes
        /// from the contractor record, which may be null.
        /// </summary>
        private static AdresSubiektNexo GetAdresNabywcySprzedawcy2(DokumentSubiektNexo dokument)
        {
            if (dokument.AdresDostawyNabywcySprzedawcy?.Id > 0)
            {
                var adres = UzupelnijDanymiDostawy(dokument.AdresDostawyNabywcySprzedawcy);
                adres.Email = dokument.NabywcaSprzedawca?.Email ?? string.Empty;
                adres.Telefon = dokument.NabywcaSprzedawca?.Telefon ?? string.Empty;

                if (string.IsNullOrWhiteSpace(adres.Nazwa) && dokument.AdresDostawyNabywcySprzedawcy.Id == dokument.NabywcaSprzedawca.IdAdresu)
                {
                    adres.Nazwa = dokument.NabywcaSprzedawca.Nazwa;
                }
                return adres;
            }
            else
            {
                return UzupelnijDanymiKontrahenta(dokument.NabywcaSprzedawca);
            }
        }

        /// <summary>
        /// Same pattern as the buyer/seller version, with Odbiorca as the source of contact data
        /// and the fallback name.
        /// </summary>
        private static AdresSubiektNexo GetAdresOdbiorcy(DokumentSubiektNexo dokument)
        {
            var adres = UzupelnijMiejscemDostawy(dokument);
            adres.Email = dokument.Odbiorca?.Email ?? string.Empty; ;
            adres.Telefon = dokument.Odbiorca?.Telefon ?? string.Empty;
            if (string.IsNullOrWhiteSpace(adres.Nazwa))
            {
                adres.Nazwa = dokument.Odbiorca.Nazwa;
            }
            return adres;
        }

        /// <summary>
        /// Recipient counterpart of the stored-address variant. The name fallback applies only when
        /// the delivery address is the recipient's main address.
        /// </summary>
        private static AdresSubiektNexo GetAdresOdbiorcy2(DokumentSubiektNexo dokument)
        {
            if (dokument.AdresDostawyOdbiorcy?.Id > 0)
            {
                var adres = UzupelnijDanymiDostawy(dokument.AdresDostawyOdbiorcy);
                adres.Email = dokument.Odbiorca?.Email ?? string.Empty; ;
                adres.Telefon = dokument.Odbiorca?.Telefon ?? string.Empty;

                if (string.IsNullOrWhiteSpace(adres.Nazwa) && dokument.AdresDostawyOdbiorcy.Id == dokument.Odbiorca.IdAdresu)
                {
                    adres.Nazwa = dokument.Odbiorca.Nazwa;
                }
                return adres;
            }
            else
            {
                return UzupelnijDanymiKontrahenta(dokument.Odbiorca);
            }
        }

        /// <summary>
        /// A null contractor yields a null address, which stored-address callers return unchanged.
        /// Otherwise the contractor's name, contact and full address fields are copied one to one.
        /// </summary>
        private static AdresSubiektNexo UzupelnijDanymiKontrahenta(KontrahentSubiektNexo kontrahent)
        {
            if (kontrahent == null)
            {
                return null;
            }
            return new AdresSubiektNexo()
            {
                Nazwa = kontrahent.Nazwa,
                Telefon = kontrahent.Telefon,
                Email = kontrahent.Email,
                KodKraju = kontrahent.KodPanstwa,
                NazwaKraju = kontrahent.NazwaPanstwa,
                KodPocztowy = kontrahent.KodPocztowy,
                Miejscowosc = kontrahent.Miejscowosc,
                Ulica = kontrahent.Ulica,
                NumerDomu = kontrahent.NumerDomu,
                NumerLokalu = kontrahent.NumerLokalu
            };
        }

        /// <summary>
        /// Podmiot version of the external-place pattern. It is the fallback target of most
        /// branches in Wyznacz.
        /// </summary>
        private static AdresSubiektNexo GetAdresPodmiotu(DokumentSubiektNexo dokument)
        {
            var adres = UzupelnijMiejscemDostawy(dokument);
            adres.Email = dokument.Podmiot?.Email ?? string.Empty;
            adres.Telefon = dokument.Podmiot?.Telefon ?? string.Empty;
            if (string.IsNullOrWhiteSpace(adres.Nazwa))
            {
                adres.Nazwa = dokument.Podmiot.Nazwa;
            }
            return adres;
        }

        /// <summary>
        /// Podmiot counterpart of the stored-address variant, falling back to the contractor record
        /// when there is no delivery address Id.
        /// </summary>
        private static AdresSubiektNexo GetAdresPodmiotu2(DokumentSubiektNexo dokument)
        {
            if (dokument.AdresDostawyPodmiotu?.Id > 0)
            {
                var adres = UzupelnijDanymiDostawy(dokument.AdresDostawyPodmiotu);
                adres.Email = dokument.Podmiot?.Email ?? string.Empty;
                adres.Telefon = dokument.Podmiot?.Telefon ?? string.Empty;

                if (string.IsNullOrWhiteSpace(adres.Nazwa) && dokument.AdresDostawyPodmiotu.Id == dokument.Podmiot.IdAdresu)
                {
                    adres.Nazwa = dokument.Podmiot.Nazwa;
                }
                return adres;
            }
            else
            {
                return UzupelnijDanymiKontrahenta(dokument.Podmiot);
            }
        }

        /// <summary>
        /// Country and name always come from MiejsceDostawyZewnetrzne, so both it and its details
        /// object must be non-null. Structured details are used only when their Id is positive.
        /// </summary>
        private static AdresSubiektNexo UzupelnijMiejscemDostawy(DokumentSubiektNexo dokument)
        {
            var adres = new AdresSubiektNexo();
            adres.KodKraju = dokument.MiejsceDostawyZewnetrzne.KodKraju;
            adres.NazwaKraju = dokument.MiejsceDostawyZewnetrzne.Panstwo;
            adres.Nazwa = dokument.MiejsceDostawyZewnetrzne.Nazwa;

            if (dokument.MiejsceDostawyZewnetrzneSzczegoly.Id > 0)
            {
                adres.KodPocztowy = dokument.MiejsceDostawyZewnetrzneSzczegoly.KodPocztowy;
                adres.Miejscowosc = dokument.MiejsceDostawyZewnetrzneSzczegoly.Miejscowosc;
                adres.Ulica = dokument.MiejsceDostawyZewnetrzneSzczegoly.Ulica;
                adres.NumerDomu = dokument.MiejsceDostawyZewnetrzneSzczegoly.NumerDomu;
                adres.NumerLokalu = dokument.MiejsceDostawyZewnetrzneSzczegoly.NumerLokalu;
            }
            else
            {
                // Without details, Linia2 is split by the helpers: the postal code is the part up
                // to the " _" marker and the town is the part after a space. Linia1 becomes the
                // street, and NumerDomu and NumerLokalu stay unset.
                adres.KodPocztowy = dokument.MiejsceDostawyZewnetrzne.Linia2.ZwrocDoZnaku(" _");
                adres.Miejscowosc = dokument.MiejsceDostawyZewnetrzne.Linia2.ZwrocPoZnaku(" ");
                adres.Ulica = dokument.MiejsceDostawyZewnetrzne.Linia1;
            }

            return adres;
        }

        /// <summary>
        /// Copies a stored delivery address without phone or email, which callers add afterwards.
        /// The argument is dereferenced directly, and callers only pass it after an Id check has
        /// confirmed it is non-null.
        /// </summary>
        private static AdresSubiektNexo UzupelnijDanymiDostawy(AdresDostawySubiektNexo adresDostawy)
        {
            return new AdresSubiektNexo()
            {
                Nazwa = adresDostawy.Nazwa,
                KodKraju = adresDostawy.KodPanstwa,
                NazwaKraju = adresDostawy.NazwaPanstwa,
                KodPocztowy = adresDostawy.KodPocztowy,
                Miejscowosc = adresDostawy.Miejscowosc,
                Ulica = adresDostawy.Ulica,
                NumerDomu = adresDostawy.NumerDomu,
                NumerLokalu = adresDostawy.NumerLokalu
            };

        }
    }
}
