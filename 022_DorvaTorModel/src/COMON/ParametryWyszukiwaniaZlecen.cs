/*
 * Holds the filters for a search: the receiver's name, symbol, town, postal code and street and an
 * external number as text, plus an order number, kind id, priority id and an unresolved-remarks
 * flag.
 */
namespace DorvaTor.Model.COMON
{
    /// <summary>
    /// Filtry wyszukiwania zleceń. Puste teksty i zerowe identyfikatory nie zawężają wyniku.
    /// </summary>
    public class ParametryWyszukiwaniaZlecen
    {
        public string NazwaOdbiorcy { get; set; }
        public string SymbolOdbiorcy { get; set; }
        public string MiastoOdbiorcy { get; set; }
        public string KodPocztowyOdbiorcy { get; set; }
        public string UlicaOdbiorcy { get; set; }
        public string NumerZewetrzny { get; set; }
        /// <summary>
        /// Numer, IdRodzajuZlecenia and IdPriorytetu default to 0, so an unset filter stays at
        /// zero.
        /// </summary>
        public int Numer { get; set; }
        public int IdRodzajuZlecenia { get; set; }
        public int IdPriorytetu { get; set; }
        public bool CzyNierozwiazaneUwagi { get; set; }
    }
}
