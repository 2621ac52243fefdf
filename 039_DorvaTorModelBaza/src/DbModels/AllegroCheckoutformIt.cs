/*
 * Holds one line of a checkout form as a flat row with a price, an original price, each with a
 * currency, and a quantity.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroCheckoutformIt
    {
        public long Id { get; set; }
        public string IdFod { get; set; }
        public string IdLinii { get; set; }
        public string IdOferty { get; set; }
        public string NazwaOferty { get; set; }
        public string IdZewnOferty { get; set; }
        public decimal? Cena { get; set; }
        public string CenaWaluta { get; set; }
        public decimal? CenaOryg { get; set; }
        /// <summary>
        /// Spelled CenaOrgyWaluta here but CenaOrygWaluta in AllegroEventsLines, so mapping code
        /// must use each exact name.
        /// </summary>
        public string CenaOrgyWaluta { get; set; }
        public int? Liczba { get; set; }
        public string CzyAktywny { get; set; }
    }
}
