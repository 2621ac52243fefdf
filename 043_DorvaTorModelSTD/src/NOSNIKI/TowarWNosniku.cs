/*
 * Plain data record for one item stored in a carrier.
 */
using System;

namespace DorvaTor.ModelSTD.NOSNIKI
{
    /// <summary>
    /// Towar odłożony do nośnika, opcjonalnie związany z dokumentem.
    /// </summary>
    [Serializable]
    public class TowarWNosniku
    {
        public int Id { get; set; }
        public int IdNosnika { get; set; }
        /// <summary>
        /// Document and goods ids are text here, unlike the long document ids in
        /// ReferencjaDokumentu, so comparing them needs a conversion.
        /// </summary>
        public string IdDokumentu { get; set; }
        public string IdTowaru { get; set; }
        public string SymbolTowaru { get; set; }
        public string NazwaTowaru { get; set; }
        public decimal Ilosc { get; set; }
        public string Jm { get; set; }
    }
}
