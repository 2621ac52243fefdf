/*
 * Reads stored source-record states by source documents, by one list id, by kompletacja ids, or by
 * one document in a named database.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.HISTORIA
{
    public interface IHistoriaStanyHistoryczne
    {
        List<StanRekorduZrodlaUdekorowany> GetStanyZrodla(List<string> idDokumentow, Zrodlo aplikacja, string nazwaBazy);        
        /// <summary>
        /// Takes a long id, while the kompletacja lookup takes int ids.
        /// </summary>
        List<StanRekorduZrodla> GetStanyListu(long idListu);
        List<StanRekorduZrodla> GetStanyKompletacji(List<int> idKompletacji);
        List<StanRekorduZrodla> GetStanyDokumentu(string idDokumentu, string nazwaBazy);
    }
}
