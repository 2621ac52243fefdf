/*
 * Deserialized details of one created shipment. It mirrors the creation input and adds package
 * waybills, creation and cancellation dates and the carrier. ShipmentDetailsResponseExtensions
 * reads canceledDate for the status and converts packages back into PaczkaWzaZwracana.
 */
using System.Collections.Generic;

namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public class ShipmentDetailsResponse
    {
        public string id { get; set; }
        public string deliveryMethodId { get; set; }
        public string credentialsId { get; set; }
        public Person sender { get; set; }
        public Person receiver { get; set; }
        public Person pickup { get; set; }
        public string referenceNumber { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Converted by GetPaczki; null or empty gives an empty result list.
        /// </summary>
        public List<Package> packages { get; set; }
        public Insurance insurance { get; set; }
        public CashOnDelivery cashOnDelivery { get; set; }
        public string createdDate { get; set; }
        /// <summary>
        /// Any non-empty value makes GetStatus report Anulowany.
        /// </summary>
        public string canceledDate { get; set; }
        public string carrier { get; set; }
        public string labelFormat { get; set; }
        public List<string> additionalServices { get; set; }
        public AdditionalProperties additionalProperties { get; set; }

        public class Person
        {
            public string name { get; set; }
            public string company { get; set; }
            public string street { get; set; }
            public string streetNumber { get; set; }
            public string postalCode { get; set; }
            public string city { get; set; }
            public string state { get; set; }
            public string countryCode { get; set; }
            public string email { get; set; }
            public string phone { get; set; }
            public string point { get; set; }
        }

        public class Package
        {
            /// <summary>
            /// Becomes NumerPaczki in the converted package.
            /// </summary>
            public string waybill { get; set; }
            /// <summary>
            /// Mapped back via PackageTypeKonwerter.GetTypPaczki, where unknown values become
            /// Paczka.
            /// </summary>
            public string type { get; set; }
            public Dimension length { get; set; }
            public Dimension width { get; set; }
            public Dimension height { get; set; }
            public Weight weight { get; set; }

            public class Dimension
            {
                /// <summary>
                /// Parsed with Convert.ToInt32, so it must be whole-number text such as "30";
                /// "30.5" throws FormatException.
                /// </summary>
                public string value { get; set; }
                public string unit { get; set; }

            }

            public class Weight
            {
                /// <summary>
                /// Parsed as decimal with invariant culture, so "2.5" reads as 2.5 on any locale.
                /// </summary>
                public string value { get; set; }
                public string unit { get; set; }
            }

        }

        /// <summary>
        /// Amount and currency are both kept as text.
        /// </summary>
        public class Insurance
        {
            public string amount { get; set; }
            public string currency { get; set; }
        }

        /// <summary>
        /// Same amount-as-text shape as insurance, plus the account owner and IBAN.
        /// </summary>
        public class CashOnDelivery
        {
            public string amount { get; set; }
            public string currency { get; set; }
            public string ownerName { get; set; }
            public string iban { get; set; }
        }

        /// <summary>
        /// Two plain string properties, with no further structure.
        /// </summary>
        public class AdditionalProperties
        {
            public string property1 { get; set; }
            public string property2 { get; set; }
        }
    }

}
