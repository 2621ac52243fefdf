/*
 * Holds values in auto-implemented properties with no logic. ListId is a plain int of the same
 * type as TbaList.Id, and the measures are nullable.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class TbaPaczka
    {
        public int Id { get; set; }
        public int ListId { get; set; }
        public string NumerPp { get; set; }
        public Nullable<decimal> Waga { get; set; }
        /// <summary>
        /// Dlugosc, Szerokosc and Wysokosc are Nullable&lt;short&gt;, so only whole numbers from
        /// -32768 to 32767 fit, while the weights are decimal and can hold fractions.
        /// </summary>
        public Nullable<short> Dlugosc { get; set; }
        public Nullable<short> Szerokosc { get; set; }
        public string CzyKsztalt { get; set; }
        public Nullable<decimal> WagaGabarytowa { get; set; }
        public string NrExt { get; set; }
        public Nullable<short> Typ { get; set; }
        public Nullable<short> Wysokosc { get; set; }
    }
}
