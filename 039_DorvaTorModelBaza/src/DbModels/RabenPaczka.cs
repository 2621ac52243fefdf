/*
 * Holds one package row in which every numeric member is non-nullable, so an unset weight,
 * dimension, volume, pallet-place count or value reads as 0. Objetosc is stored beside Dlugosc,
 * Szerokosc and Wysokosc and is not computed from them here; Wartosc carries its own currency
 * string.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class RabenPaczka
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public decimal Waga { get; set; }
        public decimal Dlugosc { get; set; }
        public decimal Szerokosc { get; set; }
        public decimal Wysokosc { get; set; }
        public string Opis { get; set; }
        public decimal Objetosc { get; set; }
        public decimal MiejscPal { get; set; }
        public decimal Wartosc { get; set; }
        public string WartoscWaluta { get; set; }
        public int LiczbaOpakowan { get; set; }
        public int LiczbaOpakowanZwr { get; set; }
        public string KodOpakowania { get; set; }
        public int LiczbaJednTransport { get; set; }
        public string TypTowaru { get; set; }
    }
}
