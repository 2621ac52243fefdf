/*
 * Contract for a record that produces insert query strings for its list, Podpaczki, Stany and
 * PodpaczkaHistorii rows, each formatted with a passed CultureInfo and, for the first three, a
 * date format string. Konwertuj fills the record back from a DataRow read from the history
 * database. The record also yields a RekordHistorii, a DaneZrodla, a sub-parcel count and its
 * PodpaczkaHistorii list.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.HISTORIA;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace DorvaTor.ModelSTD.INTERFEJSY
{
    public interface IZapytanieHistorii
    {
        string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty);

        string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty);

        string GetInsertQueryStany(int idListu, CultureInfo kultura, string formatDaty, int idUzytkownika);

        RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow slownikKrajow);

        int GetLiczbaPodpaczek();

        /// <summary>
        /// Receives a list of long ids for the sub-parcels; GetInsertQueryPodpaczkiHistorii instead
        /// takes its list id as a long parameter.
        /// </summary>
        void ZapiszIdPodpaczek(List<long> identyfikatory);

        List<PodpaczkaHistorii> GetPodpaczkaHistorii();

        string GetInsertQueryPodpaczkiHistorii(int idUzytkownika, CultureInfo kultura, long idListu);

        void Konwertuj(DataRow wierszZBazyHistorii, CultureInfo kultura, string formatDaty);

        DaneZrodla GetDaneZrodla();
    }
}
