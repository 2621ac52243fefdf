using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.HISTORIA
{
    /// <summary>
    /// All source records of one waybill are saved with a single state type and the acting user's
    /// id. Connection failures are thrown, not returned.
    /// </summary>
    public interface IHistoriaZapisStanow
    {
        /// <summary>
        /// Zapisuje dla listu stany wszystkich rekordów źródłowych jakie dotycz jego
        /// </summary>
        /// <param name="zrodla">Lista obiektów źródłowych</param>
        /// <param name="idListu">Id listu przewozowego</param>
        /// <param name="IdUzytkownika">Id uzytkownika zapisujacego akcje</param>
        /// <param name="typStanu">typ stanu </param>
        /// <returns>IdListu ciag dalszy</returns>
        /// <exception cref="SqlException">Wyjątek połaczenia z bazą danych</exception>
        int ZapiszStany(List<DaneZrodla> zrodla, long idListu, int IdUzytkownika, TypStanuRekorduZrodlowego typStanu);
    }
}
