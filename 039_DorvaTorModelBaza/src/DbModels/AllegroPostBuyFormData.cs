/*
 * Holds one post-buy form as a flat row. It has buyer data and amounts, then three address blocks,
 * Invoice, Shipment and Gd, which share the same ten-field shape, and then payment data and dates.
 * Almost every field is nullable, so a partial record can be stored.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroPostBuyFormData
    {
        public int Id { get; set; }
        public int IdKonta { get; set; }
        public long? FormId { get; set; }
        public string Aktywny { get; set; }
        public DateTime? DataZapisu { get; set; }
        public long? BuyerId { get; set; }
        /// <summary>
        /// The property is spelled ByerLogin, while BuyerId and BuyerEmail use Buyer.
        /// </summary>
        public string ByerLogin { get; set; }
        public decimal? Amount { get; set; }
        public decimal? PostageAmount { get; set; }
        public int? InvoiceOption { get; set; }
        public string MsgToSeller { get; set; }
        /// <summary>
        /// Country fields in each block are nullable ints, not strings as in AllegroCheckoutform.
        /// </summary>
        public int? InvoiceCountry { get; set; }
        public string InvoiceStreet { get; set; }
        public string InvoicePostcode { get; set; }
        public string InvoiceCity { get; set; }
        public string InvoiceFullname { get; set; }
        public string InvoiceCompany { get; set; }
        public string InvoicePhone { get; set; }
        public string InvoiceNip { get; set; }
        public DateTime? InvoiceCreatedDate { get; set; }
        public int? InvoiceAdrType { get; set; }
        /// <summary>
        /// The Shipment block mirrors the Invoice block field for field.
        /// </summary>
        public int? ShipmentCountry { get; set; }
        public string ShipmentStreet { get; set; }
        public string ShipmentPostcode { get; set; }
        public string ShipmentCity { get; set; }
        public string ShipmentFullname { get; set; }
        public string ShipmentCompany { get; set; }
        public string ShipmentPhone { get; set; }
        public string ShipmentNip { get; set; }
        public DateTime? ShipmentCreatedDate { get; set; }
        public int? ShipmentAdrType { get; set; }
        /// <summary>
        /// The Gd block mirrors it too and adds GdAdditionalInfo.
        /// </summary>
        public int? GdCountry { get; set; }
        public string GdStreet { get; set; }
        public string GdPostcode { get; set; }
        public string GdCity { get; set; }
        public string GdFullname { get; set; }
        public string GdCompany { get; set; }
        public string GdPhone { get; set; }
        public string GdNip { get; set; }
        public DateTime? GdCreatedDate { get; set; }
        public int? GdAdrType { get; set; }
        public string GdAdditionalInfo { get; set; }
        /// <summary>
        /// PayType and PayStatus are strings, while PayId is a nullable long.
        /// </summary>
        public string PayType { get; set; }
        public long? PayId { get; set; }
        public string PayStatus { get; set; }
        /// <summary>
        /// Init, receive and cancel times are separate nullable dates, so a missing value means no
        /// time was stored.
        /// </summary>
        public DateTime? DateInit { get; set; }
        public DateTime? DateRecv { get; set; }
        public DateTime? DateCancel { get; set; }
        /// <summary>
        /// ShipmentId is a nullable int, separate from the Shipment address fields.
        /// </summary>
        public int? ShipmentId { get; set; }
        public decimal? PaymentAmount { get; set; }
        public int? SentBySeller { get; set; }
        public string BuyerEmail { get; set; }
        public decimal? AdditServAmount { get; set; }
    }
}
