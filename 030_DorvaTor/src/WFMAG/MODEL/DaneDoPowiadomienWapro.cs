/*
 * Resolves notification placeholders for one shipment record (RekordHistorii) and its source
 * document (DokumentWfMag). GetParametrDoPowiaomienia turns each bracketed token into a string
 * from the shipment or document, and GetDaneZrodla builds a source-object snapshot only for the
 * letter-preparation action. Both methods read the same two references that the constructor
 * stores.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System.Globalization;

namespace DorvaTor.WFMAG.MODEL
{
    public class DaneDoPowiadomienWapro : IDaneDoPowiadomien
    {
        private DokumentWfMag _dokument;
        private RekordHistorii _nadanie;

        /// <summary>
        /// Both references are kept as given, with no null check, and later reads see any changes
        /// made to those objects after construction.
        /// </summary>
        public DaneDoPowiadomienWapro(DokumentWfMag dokument, RekordHistorii nadanie)
        {
            this._dokument = dokument;
            this._nadanie = nadanie;
        }

        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            // Tokens must match exactly, brackets and dollar-hash markers included; matching is
            // case-sensitive.
            switch (nazwaParametru)
            {
                case "[$#LIST_NUMER_LISTU#$]":
                    return _nadanie.NumerListu;
                case "[$#LIST_DATA_EKSPORTU#$]":
                    // The fixed pattern gives a four-digit year, then a two-digit month and a
                    // two-digit day, joined by hyphens.
                    return _nadanie.DataEksportu.ToString("yyyy-MM-dd");
                case "[$#LIST_NAZWA_ODBIORCY#$]":
                    return _nadanie.NazwaOdbiorcy;
                case "[$#LIST_KRAJ_ODBIORCY#$]":
                    return _nadanie.KodKrajuOdbiorcy;
                case "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]":
                    return _nadanie.KodPocztowyOdbiorcy;
                case "[$#LIST_MIASTO_ODBIORCY#$]":
                    return _nadanie.MiastoOdbiorcy;
                case "[$#LIST_ULICA_DOM_ODBIORCY#$]":
                    return StringUtilsStd.GetUlicaZNumerem(_nadanie.UlicaOdbiorcy, _nadanie.NumerDomuOdbiorcy, _nadanie.NumerLokaluOdbiorcy);
                case "[$#LIST_EMAIL_ODBIORCY#$]":
                    return _nadanie.EmailOdbiorcy;
                case "[$#LIST_EMAIL_DO#$]":
                    // For the To field, the recipient's own email is passed as the third argument.
                    return AdresaciDoZastepnik.Get(TypAdresata.Do, _nadanie.EmailDoPowiadomien, _nadanie.EmailOdbiorcy);
                case "[$#LIST_EMAIL_DW#$]":
                    // For the Cc field, an empty string is passed in that position instead.
                    return AdresaciDoZastepnik.Get(TypAdresata.Dw, _nadanie.EmailDoPowiadomien, string.Empty);
                case "[$#LIST_METODA_EKSPORTU#$]":
                    // If no method is found for the code, or its email name is null, the token
                    // becomes an empty string.
                    return MetodyEksportu.Instance.GetMetoda(_nadanie.MetodaEksportu)?.NazwaDoPowiadomienEmail ?? string.Empty;
                case "[$#DOKUMENT_NR_DOKUMENTU#$]":
                    return _dokument.Numer;
                case "[$#LIST_LINK_SLEDZENIA#$]":
                    return _nadanie.GetLinkTrackingu();
                case "[$#LIST_LICZBA_PODPACZEK#$]":
                    return _nadanie.LiczbaPaczek.ToString();
                case "[$#LIST_KWOTA_POBRANIA#$]":
                    // Invariant culture keeps a dot as the decimal separator, so 12.5 prints as
                    // "12.5" under any thread culture.
                    return _nadanie?.KwotaPobrania.ToString(CultureInfo.InvariantCulture) ?? "0";
                case "[$#LIST_ADRES_PUNKTU_ODBIORU#$]":
                    return _nadanie?.AdresPunktuOdbioru ?? string.Empty;

                // An unknown token yields an empty string, not an error.
                default: return "";

            }
        }

        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            // Only PrzygotowanieListu produces data.
            if (akcja == AkcjaWywolaniaPowiadomienia.PrzygotowanieListu)
            {
                return new DaneObiektuZrodlowego()
                {
                    MetodaEksportu = _nadanie.MetodaEksportu,
                    KwotaPobrania = _nadanie.KwotaPobrania,
                    IdObiektu = _nadanie.ID.ToString(),
                    Rodzaj = RodzajObiektu.DokumentZrodlowy,
                    Numer = _nadanie.NumerListu,
                    Pochodzenie = _dokument.GetZrodlo(),
                    AdresPunktuOdbioru = _nadanie.AdresPunktuOdbioru,
                    KodKrajuOdbiorcy=_nadanie.KodKrajuOdbiorcy,
                };
            }
            // Every other action returns null, so callers must check for it.
            return null;
        }
    }
}
