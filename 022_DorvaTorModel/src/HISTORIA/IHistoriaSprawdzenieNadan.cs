using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.HISTORIA
{
    /// <summary>
    /// Document ids are long here, while IHistoriaStanyHistoryczne takes string ids for its source
    /// lookup.
    /// </summary>
    public interface IHistoriaSprawdzenieNadan
    {
        /// <summary>
        /// Metoda do znalezienia nadan dla danych rekordow
        /// </summary>
        /// <param name="idDokumentow">Lista id dokumentow</param>
        /// <param name="aplikacja">Zrodlo</param>
        /// <param name="nazwaBazy">nazwe bazy danych</param>
        /// <returns>Liste historycznych wystapień</returns>
        /// <exception cref="Exception">Rzuca wyjątki bazą danych i budowaniem zapytania</exception>
        List<RekordHistorii> GetRekordyHistoryczne(List<long> idDokumentow, Zrodlo aplikacja, string nazwaBazy);
    }
}
