/*
 * Holds one line of an event, tied by the string IdZdarzenia, with offer data, price pairs,
 * quantity and purchase time.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroEventsLines
    {
        public long Id { get; set; }
        public string IdZdarzenia { get; set; }
        public string IdOferty { get; set; }
        public string NazwaOferty { get; set; }
        public string IdZewnOferty { get; set; }
        /// <summary>
        /// The order id is kept as a string, like IdZdarzenia.
        /// </summary>
        public string IdZamowienia { get; set; }
        public decimal? Cena { get; set; }
        public string CenaWaluta { get; set; }
        public decimal? CenaOryg { get; set; }
        public string CenaOrygWaluta { get; set; }
        public int? Liczba { get; set; }
        public DateTime? DataZakupu { get; set; }
    }
}
