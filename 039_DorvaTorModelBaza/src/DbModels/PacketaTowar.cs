/*
 * A plain record for one goods line carrying IdList, a long like PacketaList.Id. Wartosc and
 * WartoscEUR are independent decimals with no conversion here, and DataFV is a non-nullable
 * DateTime that reads as DateTime.MinValue when unset.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class PacketaTowar
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public string Kraj { get; set; }
        public string Waluta { get; set; }
        public string KodProduktu { get; set; }
        public DateTime DataFV { get; set; }
        public string NumerFV { get; set; }
        public string CzyKsiazkaJedzenie { get; set; }
        public string CzyZwLotny { get; set; }
        public string Ean { get; set; }
        public string Nazwa { get; set; }
        public string NazwaEn { get; set; }
        public int Liczba { get; set; }
        public decimal Wartosc { get; set; }
        public decimal WartoscEUR { get; set; }
        public decimal Waga { get; set; }
    }
}
