/*
 * Holds one parcel of a list, with weight, three dimensions, a description, a value with currency
 * and a type.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroPaczka
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public long IdListPaczka { get; set; }
        public string Numer { get; set; }
        public decimal? Waga { get; set; }
        /// <summary>
        /// The dimensions are non-nullable ints that default to 0, while Waga is a nullable
        /// decimal.
        /// </summary>
        public int Dlugosc { get; set; }
        public int Wysokosc { get; set; }
        public int Szerokosc { get; set; }
        public string Opis { get; set; }
        public decimal? WartoscKwota { get; set; }
        public string WartoscWaluta { get; set; }
        public short? Typ { get; set; }
    }
}
