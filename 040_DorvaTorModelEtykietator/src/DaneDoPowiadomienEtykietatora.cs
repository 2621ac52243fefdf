/*
 * Supplies notification data for one dispatched consignment. Placeholder tokens are turned into
 * text taken from the history record of the sent list, which the constructor reads from the
 * preparation state. GetDaneZrodla packs the same record, plus the origin kind read from the
 * source parameters, into a source-object descriptor.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace DorvaTor.Model.Etykietator
{
    class DaneDoPowiadomienEtykietatora : IDaneDoPowiadomien
    {
        private OdczytaneParametryStaleZeZrodla _odczytaneParametryZeZrodla;
        private DataTable _pobraneRekordy;
        private DataTable _pobraneRekordyPaczek;
        private DataTable _pobraneRekordyTowarow;
        private Model.COMON.StanPrzygotowaniaListuZEtykietami _stanPrzygotowaniaListu;
        private RekordHistorii _nadanie;

        public DaneDoPowiadomienEtykietatora(Model.COMON.StanPrzygotowaniaListuZEtykietami stanPrzygotowaniaListu, DataTable pobraneRekordy, DataTable pobraneRekordyPaczek, DataTable pobraneRekordyTowarow, OdczytaneParametryStaleZeZrodla odczytaneParametryZeZrodla)
        {
            _stanPrzygotowaniaListu = stanPrzygotowaniaListu;
            _pobraneRekordy = pobraneRekordy;
            _pobraneRekordyPaczek = pobraneRekordyPaczek;
            _pobraneRekordyTowarow = pobraneRekordyTowarow;
            _odczytaneParametryZeZrodla = odczytaneParametryZeZrodla;
            // The history record is read once here, so a record assigned to the preparation state
            // after construction is not seen by either method.
            _nadanie = _stanPrzygotowaniaListu.RekordHistoiiNadanegoListu;
        }

        /// <summary>
        /// Matches the whole token, including its bracket and marker characters, and returns the
        /// text for it. Any token not listed gives an empty string.
        /// </summary>
        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            switch (nazwaParametru)
            {
                case "[$#LIST_NUMER_LISTU#$]":
                    return _nadanie.NumerListu;
                case "[$#LIST_LINK_SLEDZENIA#$]":
                    return _nadanie.GetLinkTrackingu();
                case "[$#LIST_DATA_EKSPORTU#$]":
                    // Short date text follows the current culture's pattern.
                    return _nadanie.DataEksportu.ToShortDateString();
                case "[$#LIST_NAZWA_ODBIORCY#$]":
                    return _nadanie.NazwaOdbiorcy;
                case "[$#LIST_KRAJ_ODBIORCY#$]":
                    return _nadanie.KodKrajuOdbiorcy;
                case "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]":
                    return _nadanie.KodPocztowyOdbiorcy;
                case "[$#LIST_MIASTO_ODBIORCY#$]":
                    return _nadanie.MiastoOdbiorcy;
                case "[$#LIST_ULICA_DOM_ODBIORCY#$]":
                    // Street, house number and unit number are combined into one address line by
                    // StringUtils.
                    return StringUtils.GetUlicaZNumerem(_nadanie.UlicaOdbiorcy, _nadanie.NumerDomuOdbiorcy, _nadanie.NumerLokaluOdbiorcy);
                case "[$#LIST_EMAIL_ODBIORCY#$]":
                    return _nadanie.EmailOdbiorcy;
                case "[$#LIST_METODA_EKSPORTU#$]":
                    // Looks up the definition of the stored export method and uses its display
                    // name meant for email notifications.
                    return ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(_nadanie.MetodaEksportu).NazwaDoPowiadomienEmail;
                case "[$#LIST_LICZBA_PODPACZEK#$]":
                    return _nadanie.LiczbaPaczek.ToString();
                case "[$#LIST_KWOTA_POBRANIA#$]":
                    // Invariant culture keeps a dot as the decimal separator whatever the
                    // machine's culture. A null record gives "0".
                    return _nadanie?.KwotaPobrania.ToString(CultureInfo.InvariantCulture) ?? "0";
                case "[$#LIST_ADRES_PUNKTU_ODBIORU#$]":
                    // A null record or a null address both give an empty string.
                    return _nadanie?.AdresPunktuOdbioru ?? string.Empty;
                default:
                    return "";
            }
        }

        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            var daneZrodla = _odczytaneParametryZeZrodla.GetDaneZrodla();
            // Rodzaj is set to List and IdStatusu to 0 for every call, while the record ID is
            // converted to text for IdObiektu.
            return new DaneObiektuZrodlowego
            {
                Rodzaj = RodzajObiektu.List,
                MetodaEksportu = _nadanie.MetodaEksportu,
                Numer = _nadanie.NumerListu,
                KwotaPobrania = _nadanie.KwotaPobrania,
                IdObiektu = _nadanie.ID.ToString(),
                AdresPunktuOdbioru = _nadanie.AdresPunktuOdbioru,
                Pochodzenie = daneZrodla.Rodzaj,
                IdStatusu = 0,
                KodKrajuOdbiorcy = _nadanie.KodKrajuOdbiorcy
            };
        }
    }
}
