/*
 * Holds one package row. IdList is a long matching PharmalinkList.Id; Waga may be null, while Typ
 * and Kategoria default to 0.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class PharmalinkPaczka
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public Nullable<decimal> Waga { get; set; }
        public short Typ { get; set; }
        public short Kategoria { get; set; }
        public string NrPaczkiKlienta { get; set; }
    }
}
