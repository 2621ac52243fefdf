/*
 * Holds one shipment record keyed by a long Id. The Odb fields split the address into street,
 * house number, region, postal code and city, with the country held as a single string.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class CzechLogisticList
    {
        public long Id { get; set; }
        public string NumerZbioru { get; set; }
        public string KodKuriera { get; set; }
        public string NazwaKuriera { get; set; }
        public string Typ { get; set; }
        public string NumerReferencyjny { get; set; }
        public string DokumentWZ { get; set; }
        public string NumerZewnetrzny { get; set; }
        public string OdbNazwa { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbEmail { get; set; }
        public string OdbKraj { get; set; }
        public string OdbRegion { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbUlica { get; set; }
        public string OdbNumerDomu { get; set; }
        public string IdPktNadania { get; set; }
        public string IdBiuro { get; set; }
        public string IdPktGeis { get; set; }
        /// <summary>
        /// Waga, Ubezpieczenie and COD are non-nullable decimals and LiczbaPaczek a non-nullable
        /// int, so an unset value reads 0 and cannot be told apart from a real zero.
        /// </summary>
        public decimal Waga { get; set; }
        public int LiczbaPaczek { get; set; }
        public short RodzajPaczek { get; set; }
        public decimal Ubezpieczenie { get; set; }
        public decimal COD { get; set; }
    }
}
