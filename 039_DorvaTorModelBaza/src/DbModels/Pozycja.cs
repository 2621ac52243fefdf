/*
 * Holds one line item with a quantity, net and gross prices and a VAT rate id, tied to an object
 * through IdObiektu and IdRodzajuObiektu. CenaNetto and CenaBrutto are both stored, not derived
 * from each other, and Waga is the only nullable member.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class Pozycja
    {
        public int Id { get; set; }
        public System.DateTime DataUtworzenia { get; set; }
        public System.DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public int IdAsortymentu { get; set; }
        public int Ilosc { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal CenaBrutto { get; set; }
        public int IdStawkiVat { get; set; }
        public string CzyAktywny { get; set; }
        public int IdObiektu { get; set; }
        public int IdRodzajuObiektu { get; set; }
        public Nullable<decimal> Waga { get; set; }
    }
}
