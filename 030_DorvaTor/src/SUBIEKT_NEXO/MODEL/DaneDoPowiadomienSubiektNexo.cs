/*
 * Supplies notification data for a Subiekt nexo document and one of its shipment records
 * (RekordHistorii). GetParametrDoPowiaomienia resolves a single placeholder token to text, mostly
 * from the shipment record and once from the document. GetDaneZrodla packs the record's key
 * fields, plus the document's source, into a DaneObiektuZrodlowego. Both methods read only the two
 * references captured by the constructor.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    public class DaneDoPowiadomienSubiektNexo : IDaneDoPowiadomien
    {
        /// <summary>
        /// Used only for the document number token and for the source value in GetDaneZrodla; every
        /// other value comes from _nadanie.
        /// </summary>
        private DokumentSubiektNexo _dokument;
        private RekordHistorii _nadanie;

        public DaneDoPowiadomienSubiektNexo(DokumentSubiektNexo dokument, RekordHistorii nadanie)
        {
            _dokument = dokument;
            _nadanie = nadanie;
        }

        /// <summary>
        /// Token names must match exactly, including the surrounding "[$#" and "#$]". Any token not
        /// listed, or null, falls to the default branch and yields an empty string rather than an
        /// error.
        /// </summary>
        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            switch (nazwaParametru)
            {
                case "[$#LIST_NUMER_LISTU#$]": return _nadanie.NumerListu;
                // Both dates are cut to the day in ISO order, so a closing at 14:30 on the 5th of
                // March 2024 becomes "2024-03-05".
                case "[$#LIST_DATA_WYDANIA#$]": return _nadanie.DataZamkniecia.ToString("yyyy-MM-dd");
                case "[$#LIST_DATA_EKSPORTU#$]": return _nadanie.DataEksportu.ToString("yyyy-MM-dd");
                case "[$#LIST_NAZWA_ODBIORCY#$]": return _nadanie.NazwaOdbiorcy;
                case "[$#LIST_KRAJ_ODBIORCY#$]": return _nadanie.KodKrajuOdbiorcy;
                case "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]": return _nadanie.KodPocztowyOdbiorcy;
                case "[$#LIST_MIASTO_ODBIORCY#$]": return _nadanie.MiastoOdbiorcy;
                case "[$#LIST_ULICA_DOM_ODBIORCY#$]": return StringUtilsStd.GetUlicaZNumerem(_nadanie.UlicaOdbiorcy, _nadanie.NumerDomuOdbiorcy, _nadanie.NumerLokaluOdbiorcy);
                case "[$#LIST_EMAIL_ODBIORCY#$]": return _nadanie.EmailOdbiorcy;
                case "[$#LIST_TELEFON_ODBIORCY#$]": return _nadanie.TelefonOdbiorcy;
                case "[$#LIST_METODA_EKSPORTU#$]": return MetodyEksportu.Instance.GetMetoda(_nadanie.MetodaEksportu).NazwaDoPowiadomienEmail;
                case "[$#DOKUMENT_NR_DOKUMENTU#$]": return _dokument.NumerWewnetrznyPelny;
                case "[$#LIST_LINK_SLEDZENIA#$]": return _nadanie.GetLinkTrackingu();
                case "[$#LIST_LICZBA_PODPACZEK#$]": return _nadanie.LiczbaPaczek.ToString();
                // InvariantCulture keeps a dot as the decimal separator whatever the machine
                // culture, so 12.5 is written as "12.5". These last three cases are the only ones
                // that check _nadanie for null, returning "0", "0,00" or an empty string in that
                // case.
                case "[$#LIST_KWOTA_POBRANIA#$]": return _nadanie?.KwotaPobrania.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "0";
                case "[$#LIST_KWOTA_POBRANIA_PL#$]": return _nadanie == null ? "0,00" : StringUtilsStd.KonwertujNaKwotePl(_nadanie.KwotaPobrania);
                case "[$#LIST_ADRES_PUNKTU_ODBIORU#$]": return _nadanie?.AdresPunktuOdbioru ?? string.Empty;
                default:
                    return "";
            }


        }

        /// <summary>
        /// Rodzaj is always DokumentZrodlowy. IdObiektu is the shipment record's ID written as a
        /// string, not the document's ID.
        /// </summary>
        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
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
                KodKrajuOdbiorcy = _nadanie.KodKrajuOdbiorcy
            };
        }

    }
}
