/*
 * Holds one event row with audit fields, an account id, a string event id, a nullable short event
 * type and buyer, seller and form identifiers as strings.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroEvents
    {
        public long Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        /// <summary>
        /// IdKonta is a non-nullable int here, but a nullable long in AllegroCheckoutform.
        /// </summary>
        public int IdKonta { get; set; }
        public string IdZdarzenia { get; set; }
        public short? TypZdarzenia { get; set; }
        public DateTime? DataZdarzenia { get; set; }
        public string KupujacyEmail { get; set; }
        public string KupujacyLogin { get; set; }
        public string KupujacyGosc { get; set; }
        public string IdSprzedajacego { get; set; }
        public string IdFormularza { get; set; }
    }
}
