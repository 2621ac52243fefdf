/*
 * Identifies one configured source of warehouse documents by its id and kind, with a flag for
 * whether it is available through the API.
 */
using System;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.WYDANIA.ZRODLO
{
    /// <summary>
    /// Identyfikacja skonfigurowanego źródła dokumentów magazynowych.
    /// </summary>
    [Serializable]
    public class DaneZrodlaDokumentow
    {
        public string IdZrodla { get; set; }
        public Zrodlo RodzajZrodla { get; set; }
        public bool CzyDostepneWApi { get; set; }
    }
}
