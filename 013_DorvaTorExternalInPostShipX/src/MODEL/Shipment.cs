/*
 * Represents a shipment, built from the other model types: parties, parcels, tracking entries,
 * money amounts, offers and transactions. It has every member of ShipmentResponse plus insurance
 * and end_of_week_collection, and, unlike ShipmentResponse, is not marked Serializable.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.External.InPost.ShipX.MODEL
{
    public class Shipment
    {
        /// <summary>
        /// All five lists start empty, so adding to them needs no null check unless a setter later
        /// replaces one with null.
        /// </summary>
        public Shipment()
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
        public MoneyData insurance { get; set; }
        /// <summary>
        /// Here service is plain text, whereas Offer.service is a Service object.
        /// </summary>
        public string service { get; set; }
        public List<string> additional_services { get; set; }
        public string reference { get; set; }
        /// <summary>
        /// is_return and end_of_week_collection are plain bools, so an unset value reads as false,
        /// unlike the nullable dates and ids.
        /// </summary>
        public bool is_return { get; set; }
        public List<Offer> offers { get; set; }
        public Offer selected_offer { get; set; }
        public List<Transaction> transactions { get; set; }
        public string tracking_number { get; set; }
        public string sending_method { get; set; }
        public string external_customer_id { get; set; }
        public string comments { get; set; }
        public bool end_of_week_collection { get; set; }
    }
}
