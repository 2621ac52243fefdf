/*
 * Holds values in auto-implemented properties with no logic. IdList is a plain int like
 * UpsList.Id, and IdListPaczka is a separate Nullable<long>.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class UpsPaczka
    {
        public int Id { get; set; }
        public int IdList { get; set; }
        public string NumerPp { get; set; }
        public Nullable<decimal> Waga { get; set; }
        /// <summary>
        /// Dimensions here are Nullable&lt;decimal&gt;, unlike the short dimensions in TbaPaczka,
        /// so a fractional value such as 10.5 fits.
        /// </summary>
        public Nullable<decimal> Dlugosc { get; set; }
        public Nullable<decimal> Szerokosc { get; set; }
        public Nullable<decimal> Wysokosc { get; set; }
        public string KodOpak { get; set; }
        /// <summary>
        /// DeklWartosc is paired with the DeklWartWaluta string, and neither is required.
        /// </summary>
        public Nullable<decimal> DeklWartosc { get; set; }
        public string DeklWartWaluta { get; set; }
        public Nullable<long> IdListPaczka { get; set; }
    }
}
