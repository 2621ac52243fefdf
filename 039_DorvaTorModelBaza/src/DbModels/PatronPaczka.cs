/*
 * A plain record for one parcel, tied by ListId, an int like PatronList.Id, with nullable size,
 * weight and Typ values. It also has a separate long? IdListPaczka, and nothing here ties the two
 * ids together.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class PatronPaczka
    {
        public int Id { get; set; }
        public int ListId { get; set; }
        public string NumerPp { get; set; }
        public decimal? Waga { get; set; }
        public decimal? Dlugosc { get; set; }
        public short? Typ { get; set; }
        public decimal? Szerokosc { get; set; }
        public decimal? Wysokosc { get; set; }
        public decimal? Wysokosc1 { get; set; }
        /// <summary>
        /// 0 - nie
        /// <para/>
        /// 1 - tak
        /// </summary>
        public string CzyNiestandard { get; set; }
        public long? IdListPaczka { get; set; }
    }
}
