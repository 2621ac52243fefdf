/*
 * Body sent to create a shipment: a commandId plus a nested Input holding the delivery method, the
 * people involved, packages and money blocks. CreateShipmentRequestKonwerter fills it from a
 * ListWza, so every numeric value arrives here already formatted as text. Nested classes mirror
 * the JSON object shapes, which is why Package has its own Dimension and Weight types separate
 * from the PACZKI model.
 */
using System.Collections.Generic;

namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public class CreateShipmentRequest
    {
        /// <summary>
        /// Numer polecenia utworzenia przesyłki, które bierzemy z guid m.in tabeli ListyWzaNadane,
        /// uniemożliwia double insert
        /// </summary>
        public string commandId { get; set; }
        /// <summary>
        /// Everything about the shipment itself; commandId sits outside it.
        /// </summary>
        public Input input { get; set; }

        public class Input
        {
            /// <summary>
            /// The converter takes this from ListWza.IdUslugi, either whole or from the text before
            /// a '#'.
            /// </summary>
            public string deliveryMethodId { get; set; }
            /// <summary>
            /// Filled only when IdUslugi contains '#', from the text after it; otherwise left null.
            /// </summary>
            public string credentialsId { get; set; }
            /// <summary>
            /// Sender and pickup may be null when the source contact is missing or not filled in;
            /// receiver is always set.
            /// </summary>
            public Person sender { get; set; }
            public Person receiver { get; set; }
            public Person pickup { get; set; }
            public string referenceNumber { get; set; }
            public string description { get; set; }
            /// <summary>
            /// One entry per source package, kept in the source order.
            /// </summary>
            public List<Package> packages { get; set; }
            /// <summary>
            /// Null when the insured amount is zero or absent; amount is text with two decimals,
            /// e.g. "12.50".
            /// </summary>
            public Insurance insurance { get; set; }
            /// <summary>
            /// Null when there is no cash-on-delivery amount or it is zero.
            /// </summary>
            public CashOnDelivery cashOnDelivery { get; set; }
            public string labelFormat { get; set; }
            public List<string> additionalServices { get; set; }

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
                /// <summary>
                /// Pick-up point id, copied from the contact's IdPunktuOdbioru.
                /// </summary>
                public string point { get; set; }
            }

            public class Package
            {
                /// <summary>
                /// One of PACKAGE, DOX, PALLET or OTHER, as produced by
                /// PackageTypeKonwerter.GetPackageType.
                /// </summary>
                public string type { get; set; }
                public Dimension length { get; set; }
                public Dimension width { get; set; }
                public Dimension height { get; set; }
                public Weight weight { get; set; }

                /// <summary>
                /// The converter always sends unit CENTIMETER for length, width and height.
                /// </summary>
                public class Dimension
                {
                    public string value { get; set; }
                    public string unit { get; set; }

                }

                /// <summary>
                /// The converter always sends unit KILOGRAMS, with the value in invariant-culture
                /// format.
                /// </summary>
                public class Weight
                {
                    public string value { get; set; }
                    public string unit { get; set; }
                }
            }

            public class Insurance
            {
                public string amount { get; set; }
                public string currency { get; set; }
            }

            public class CashOnDelivery
            {
                public string amount { get; set; }
                public string currency { get; set; }
                public string ownerName { get; set; }
                public string iban { get; set; }
            }
        }
    }
}
