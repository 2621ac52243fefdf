/*
 * Mirrors Shipment member for member but has no insurance or end_of_week_collection.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.External.InPost.ShipX.MODEL
{
    /// <summary>
    /// Marks the type for runtime serialization; Shipment carries no such attribute.
    /// </summary>
    [Serializable]
    public class ShipmentResponse
    {
        /// <summary>
        /// The lists start empty, as in Shipment.
        /// </summary>
        public ShipmentResponse()
        {
            parcels = new List<Parcel>();
            additional_services = new List<string>();
            offers = new List<Offer>();
            transactions = new List<Transaction>();
            tracking_details = new List<TrackingDetails>();
        }
        public string href { get; set; }
        public long id { get; set; }
        public string status { get; set; }
        public CustomAttributes custom_attributes { get; set; }
        public List<Parcel> parcels { get; set; }
        public List<TrackingDetails> tracking_details { get; set; }
        public DateTime? created_at { get; set; }
        public int? created_by_id { get; set; }
        public DateTime? updated_at { get; set; }
        public Peer sender { get; set; }
        public Peer receiver { get; set; }
        public MoneyData cod { get; set; }
        public string service { get; set; }
        public List<string> additional_services { get; set; }
        public string reference { get; set; }
        public bool is_return { get; set; }
        public List<Offer> offers { get; set; }
        /// <summary>
        /// Stays null until set, while offers starts as an empty list.
        /// </summary>
        public Offer selected_offer { get; set; }
        public List<Transaction> transactions { get; set; }
        public string tracking_number { get; set; }
        public string sending_method { get; set; }
        public string external_customer_id { get; set; }
        public string comments { get; set; }
    }
}
