/*
 * Root order object assembled by OrderDsvKonwerter. parties starts as an empty Parties instance,
 * so it is never null even before any converter assigns it.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    using System;

    [Serializable]
    public class Order
    {
        public bool autobook { get; set; }

        public string templateName { get; set; }

        public Product product { get; set; }

        public bool dropOff { get; set; }

        public ServicesData services { get; set; }

        /// <summary>
        /// This initial instance lets code write to parties.sender without a null check.
        /// OrderDsvKonwerter replaces it with its own instance.
        /// </summary>
        public Parties parties { get; set; } = new Parties();

        public Package[] packages { get; set; }

        public OrderReference[] references { get; set; }

        public string pickupInstructions { get; set; }

        public string deliveryInstructions { get; set; }

        public DateTimeDto pickupTime { get; set; }

        public DateTimeDto deliveryTime { get; set; }

        public Incoterms incoterms { get; set; }

        public Units units { get; set; }

        public string controllingCountry { get; set; }

        public string productCode { get; set; }
    }
}
