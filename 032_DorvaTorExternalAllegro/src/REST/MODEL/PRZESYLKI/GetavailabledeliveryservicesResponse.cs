/*
 * Deserialized list of delivery services, each with a two-part id, carrier, package types, and
 * cash-on-delivery and insurance limits. SerwiceExtensions.JakoUslugaDostawy turns each Service
 * into the program's UslugaDostawyWza, and CzyPobranieMozliwe decides its cash-on-delivery flag.
 * Both the credentials part of the id and the limits drive what the program can later send in a
 * CreateShipmentRequest.
 */
using System.Collections.Generic;

namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public class GetavailabledeliveryservicesResponse
    {
        public class Service
        {
            public Id id { get; set; }
            public string name { get; set; }
            public string carrierId { get; set; }
            /// <summary>
            /// Must not be null when converted, since JakoUslugaDostawy calls Select on it.
            /// </summary>
            public List<AdditionalService> additionalServices { get; set; }
            public string owner { get; set; }
            public List<string> marketplaces { get; set; }
            public List<string> packageTypes { get; set; }
            public CashOnDelivery cashOnDelivery { get; set; }
            public Insurance insurance { get; set; }
            public Features features { get; set; }

            /// <summary>
            /// A null cashOnDelivery or a limit of 0 means no cash on delivery; any positive limit
            /// allows it.
            /// </summary>
            public bool CzyPobranieMozliwe()
            {
                return (cashOnDelivery != null && cashOnDelivery.limit > 0);
            }
            /// <summary>
            /// deliveryMethodId alone, or together with credentialsId, identifies the service;
            /// JakoUslugaDostawy joins them as "method#credentials".
            /// </summary>
            public class Id
            {
                public string deliveryMethodId { get; set; }
                public string credentialsId { get; set; }
            }

            public class AdditionalService
            {
                public string id { get; set; }
                public string name { get; set; }
                public string description { get; set; }
            }

            ///<summary> 
            /// limit COD w groszach
            ///</summary>
            public class CashOnDelivery
            {
                public int limit { get; set; }
                public string currency { get; set; }
                public string paymentType { get; set; }
                public bool forceRequireIban { get; set; }
            }

            public class Insurance
            {
                /// <summary>
                /// Insurance limit as a whole number in the given currency.
                /// </summary>
                public int limit { get; set; }
                public string currency { get; set; }
            }

            public class Features
            {
                public string property1 { get; set; }
                public string property2 { get; set; }
            }
        }

        /// <summary>
        /// Each entry is converted separately by JakoUslugaDostawy.
        /// </summary>
        public List<Service> services { get; set; }
    }
}
