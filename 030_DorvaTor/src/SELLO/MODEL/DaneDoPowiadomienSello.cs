/*
 * Exposes a Sello package record and its shipment history record to notification templates through
 * IDaneDoPowiadomien. Both records are stored at construction and read again on every call.
 * Template tokens are resolved to text, and the same records describe the notification's source
 * object.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System.Globalization;

namespace DorvaTor.SELLO.MODEL
{
    public class DaneDoPowiadomienSello : IDaneDoPowiadomien
    {
        private RekordPaczkiSello _paczka;
        private RekordHistorii _nadanie;

        /// <summary>
        /// Neither argument is checked here, but most token lookups and GetDaneZrodla read both
        /// records.
        /// </summary>
        public DaneDoPowiadomienSello(RekordPaczkiSello paczka, RekordHistorii nadanie)
        {
            this._paczka = paczka;
            this._nadanie = nadanie;
        }

        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            // Tokens not listed below resolve to an empty string, so an unknown placeholder
            // disappears instead of raising an error.
            switch (nazwaParametru)
            {
                // Dane Listu
                case "[$#LIST_NUMER_LISTU#$]": return _nadanie.NumerListu;
                // The custom format "yyyy-MM-dd" gives numeric year-month-day text.
                case "[$#LIST_DATA_EKSPORTU#$]": return _nadanie.DataEksportu.ToString("yyyy-MM-dd");
                case "[$#LIST_DATA_WYDANIA#$]": return _nadanie.DataZamkniecia.ToString("yyyy-MM-dd");
                case "[$#LIST_NAZWA_ODBIORCY#$]": return _nadanie.NazwaOdbiorcy;
                case "[$#LIST_KRAJ_ODBIORCY#$]": return _nadanie.KodKrajuOdbiorcy;
                case "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]": return _nadanie.KodPocztowyOdbiorcy;
                case "[$#LIST_MIASTO_ODBIORCY#$]": return _nadanie.MiastoOdbiorcy;
                case "[$#LIST_ULICA_DOM_ODBIORCY#$]": return StringUtilsStd.GetUlicaZNumerem(_nadanie.UlicaOdbiorcy,_nadanie.NumerDomuOdbiorcy,_nadanie.NumerLokaluOdbiorcy);
                case "[$#LIST_EMAIL_ODBIORCY#$]": return _nadanie.EmailOdbiorcy;
                // The export method code is resolved through the MetodyEksportu singleton, and its
                // email display name is returned.
                case "[$#LIST_METODA_EKSPORTU#$]": return MetodyEksportu.Instance.GetMetoda(_nadanie.MetodaEksportu).NazwaDoPowiadomienEmail;
                case "[$#DOKUMENT_NR_DOKUMENTU#$]": return _paczka.SymbolPaczki;
                case "[$#DOKUMENT_NR_DOK_FINALNEGO#$]": return _paczka.NumerParagonu;
                case "[$#LIST_LINK_SLEDZENIA#$]": return _nadanie.GetLinkTrackingu();
                case "[$#LIST_LICZBA_PODPACZEK#$]":return _nadanie.LiczbaPaczek.ToString();
                // InvariantCulture keeps a dot as the decimal separator: 12.5 becomes "12.5", not
                // "12,5" as under a Polish culture.
                case "[$#LIST_KWOTA_POBRANIA#$]":return _nadanie.KwotaPobrania.ToString(CultureInfo.InvariantCulture);
                // A missing pickup address yields an empty string rather than null.
                case "[$#LIST_ADRES_PUNKTU_ODBIORU#$]": return _nadanie?.AdresPunktuOdbioru ?? string.Empty;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds a snapshot for notification rules. Rodzaj is always List, IdObiektu is the
        /// history record's ID as text, and Pochodzenie comes from the package.
        /// </summary>
        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            return new DaneObiektuZrodlowego()
            {
                MetodaEksportu = _nadanie.MetodaEksportu,
                KwotaPobrania = _nadanie.KwotaPobrania,
                IdObiektu = _nadanie.ID.ToString(),
                Rodzaj = RodzajObiektu.List,
                Numer = _nadanie.NumerListu,
                Pochodzenie = _paczka.GetZrodlo(),
                AdresPunktuOdbioru = _nadanie.AdresPunktuOdbioru,
                KodKrajuOdbiorcy = _nadanie.KodKrajuOdbiorcy
            };
        }
    }
}
