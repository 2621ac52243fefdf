/*
 * Holds one deal event row for an account, with event, deal, transaction, item and party ids and a
 * quantity.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroSiteJournalDeals
    {
        public int Id { get; set; }
        public int IdKonta { get; set; }
        public string Aktywny { get; set; }
        public DateTime? DataZapisu { get; set; }
        public long? EventId { get; set; }
        public int? EventType { get; set; }
        /// <summary>
        /// EventTime is a nullable long, not a DateTime, so any conversion is left to the reader.
        /// </summary>
        public long? EventTime { get; set; }
        public long? DealId { get; set; }
        public long? TransactionId { get; set; }
        public int? SellerId { get; set; }
        public long? ItemId { get; set; }
        public int? BuyerId { get; set; }
        public int? Quantity { get; set; }
    }
}
