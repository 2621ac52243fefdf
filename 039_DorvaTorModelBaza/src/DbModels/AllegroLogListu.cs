/*
 * Holds one log row for a shipment list, with audit fields, form, account and seller ids, the list
 * id and number, a method, a status and a status text.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroLogListu
    {
        public long Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        /// <summary>
        /// IdForm is a nullable long and IdFormRest a string, so a row can carry either kind of
        /// form id.
        /// </summary>
        public long? IdForm { get; set; }
        public string IdFormRest { get; set; }
        public int? IdKonta { get; set; }
        public long? IdSeller { get; set; }
        public int? IdList { get; set; }
        public string NrList { get; set; }
        public short? Metoda { get; set; }
        public short? Status { get; set; }
        public string StatusOpis { get; set; }
    }
}
