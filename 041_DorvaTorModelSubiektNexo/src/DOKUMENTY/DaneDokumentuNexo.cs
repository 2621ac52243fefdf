/*
 * Serializable data holder for one document's identity, number, warehouse and symbol, with no
 * behaviour of its own.
 */
using DorvaTor.Model.SubiektNexo.ENUMS;
using System;

namespace DorvaTor.Model.SubiektNexo.DOKUMENTY
{
    [Serializable]
    public class DaneDokumentuNexo
    {
        public int Id { get; set; }
        public string Numer { get; set; }
        public int IdMagazynu { get; set; }
        /// <summary>
        /// Defaults to Nierozpoznany, the zero member, until set.
        /// </summary>
        public SymbolDokumentu Symbol { get; set; }
    }
}
