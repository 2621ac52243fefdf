/*
 * Describes one dangerous-goods entry: classification, shipping and technical names, UN and tunnel
 * codes, temperatures, package count, weights and quantities. Numeric and boolean fields are
 * non-nullable, so unset ones hold 0 or false instead of being absent. The two quantity units go
 * through StringEnumConverter, which writes and reads enum member names instead of integers.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    using System;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [Serializable]
    public class DangerousGoods
    {
        //class
        public string className { get; set; }

        public string subRisk { get; set; }

        public decimal flashPoint { get; set; }

        // kwante ograniczony
        public bool limitedQuantity { get; set; }

        // towar niebezpieczny dla srodowiska
        public bool marinePollutant { get; set; }

        public string packingGroup { get; set; }

        public string properShippingName { get; set; }

        public string technicalName { get; set; }

        public string technicalNameNational { get; set; }

        public decimal temperatureMin { get; set; }

        public decimal temperatureMax { get; set; }

        public string type { get; set; }

        public int unCode { get; set; }

        public string tunnelCode { get; set; }

        // ilość paczek na obiekcie
        public int packagesCount { get; set; }

        public string packingKind { get; set; }

        public decimal netWeight { get; set; }

        public decimal grossWeight { get; set; }

        public decimal grossQuantity { get; set; }

        /// <summary>
        /// The unit is written as its member name; an unknown name on input fails to parse.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public WeightUnitEnum grossQuantityUnit { get; set; }

        public decimal netQuantity { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public WeightUnitEnum netQuantityUnit { get; set; }
    }
}
