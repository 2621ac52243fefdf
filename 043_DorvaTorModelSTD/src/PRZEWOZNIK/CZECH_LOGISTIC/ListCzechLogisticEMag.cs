/*
 * Represents a shipment that carries only an order id (IdZamowieniaEMag) and a country code, and
 * produces the same CZECH_LOGISTIC_LIST insert and history outputs as the full Czech shipment
 * record. Setters raise PropertyChanged through the base class only when the string changes under
 * ordinal comparison. The INSERT fills NUMER_REFERENCYJNY from the order id and writes blanks or
 * fixed numbers for every other column except ID, while the history record keeps the order id and
 * country code in Uwagi. There are no sub-packages, so those members return empty results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    [Serializable]
    public class ListCzechLogisticEMag : RekordNadaniaBase, IZapytanieHistorii
    {
        private void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            OnPropertyChanged(eventArgs);
        }

        private string _idZamowieniaEMag;
        private string _kodKrajuEMag;

        public string IdZamowieniaEMag
        {
            get { return _idZamowieniaEMag; }
            set
            {
                if (string.Equals(_idZamowieniaEMag, value, StringComparison.Ordinal)) return;
                _idZamowieniaEMag = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IdZamowieniaEMag)));
            }
        }

        public string KodKrajuEMag
        {
            get { return _kodKrajuEMag; }
            set
            {
                if (string.Equals(_kodKrajuEMag, value, StringComparison.Ordinal)) return;
                _kodKrajuEMag = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(KodKrajuEMag)));
            }
        }

        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            // Returns a single interpolated statement whose SQL line comments name each column;
            // only the id and the escaped order id come from data, the rest are empty strings,
            // zeros and the literal 99 for RODZAJ_PACZEK. The value order must follow the column
            // list.
            return
                $"INSERT INTO CZECH_LOGISTIC_LIST (ID, NUMER_ZBIORU, NUMER_REFERENCYJNY, DOKUMENT_WZ, NUMER_ZEWNETRZNY, ODB_NAZWA, ODB_TELEFON, ODB_EMAIL, ODB_KRAJ, ODB_REGION, ODB_KOD_POCZTOWY, ODB_MIASTO, ODB_ULICA, ODB_NUMER_DOMU, ID_PKT_NADANIA, ID_BIURO, ID_PKT_GEIS, WAGA, LICZBA_PACZEK, RODZAJ_PACZEK, UBEZPIECZENIE, COD, KOD_KURIERA, NAZWA_KURIERA, TYP)\r\n VALUES (\r\n{id},-- *ID, \r\n'', -- NUMER_ZBIORU, \r\n'{Escape(IdZamowieniaEMag, 255)}', -- NUMER_REFERENCYJNY, \r\n'', -- DOKUMENT_WZ, \r\n'', -- NUMER_ZEWNETRZNY, \r\n'', -- ODB_NAZWA, \r\n'', -- ODB_TELEFON, \r\n'', -- ODB_EMAIL, \r\n'', -- ODB_KRAJ, \r\n'', -- ODB_REGION, \r\n'', -- ODB_KOD_POCZTOWY, \r\n'', -- ODB_MIASTO, \r\n'', -- ODB_ULICA, \r\n'', -- ODB_NUMER_DOMU, \r\n'', -- ID_PKT_NADANIA, \r\n'', -- ID_BIURO, \r\n'', -- ID_PKT_GEIS, \r\n0,  -- *WAGA, \r\n0, -- *LICZBA_PACZEK, \r\n{99}, -- *RODZAJ_PACZEK, \r\n0, -- *UBEZPIECZENIE, \r\n0, -- *COD, \r\n'', -- KOD_KURIERA, \r\n'', -- NAZWA_KURIERA, \r\n'' -- TYP\r\n);";
        }

        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            return string.Empty;
        }

        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            var rh = new RekordHistorii();
            rh.ZapiszDaneZrodla(this);
            // string.Concat treats null as empty, so an order id '123' with a null country code
            // gives '123 ' and two nulls give a single space.
            rh.Uwagi = string.Concat(IdZamowieniaEMag, " ", KodKrajuEMag);
            // UrlTrackingu here is the inherited property, copied unchanged.
            rh.UrlTrackingu = UrlTrackingu;
            return rh;
        }

        public int GetLiczbaPodpaczek()
        {
            return 0;
        }

        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            return;
        }

        /// <summary>
        /// A new empty list on each call, never null.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            return new List<PodpaczkaHistorii>();
        }

        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
        }
    }
}
