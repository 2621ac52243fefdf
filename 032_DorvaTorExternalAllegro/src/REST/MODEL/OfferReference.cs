/*
 * Offer referenced by an order line: Allegro id, name and external id.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class OfferReference
    {
        public OfferReference()
        {
        }

        public string id { get; set; }

        public string name { get; set; }

        public ExternalId external { get; set; }
    }
}
