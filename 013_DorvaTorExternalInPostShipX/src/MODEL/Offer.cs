/*
 * Describes one carrier offer for a shipment, with its service, carrier, status, optional expiry
 * and rate, and the reasons it is unavailable.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.External.InPost.ShipX.MODEL
{
    public class Offer
    {
        /// <summary>
        /// Both lists start empty, so callers can add to them without a null check.
        /// </summary>
        public Offer()
        {
            additional_services = new List<string>();
            unavailability_reasons = new List<Dictionary<string, string>>();
        }
        public long id { get; set; }
        public Service service { get; set; }
        public Carrier carrier { get; set; }
        public List<string> additional_services { get; set; }
        public string status { get; set; }
        public DateTime? expires_at { get; set; }
        public decimal? rate { get; set; }
        public string currency { get; set; }
        /// <summary>
        /// Each reason is kept as a dictionary of string pairs.
        /// </summary>
        public List<Dictionary<string, string>> unavailability_reasons { get; set; }
    }
}
