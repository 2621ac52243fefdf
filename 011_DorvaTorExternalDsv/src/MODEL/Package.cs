namespace DorvaTor.External.Dsv.MODEL
{
    using System;

    /// <summary>
    /// One package line as sent to the carrier.
    /// </summary>
    [Serializable]
    public class Package
    {
        public int quantity { get; set; }

        // Typ Paczki
        public string packageType { get; set; }

        public decimal totalWeight { get; set; }

        public decimal netWeight { get; set; }

        public decimal length { get; set; }

        public decimal height { get; set; }

        public decimal width { get; set; }

        // brak - nie sztaplowana
        public string stackable { get; set; }

        public decimal totalVolume { get; set; }

        /// <summary>
        /// Nullable, so unset values can be left out of the order.
        /// </summary>
        public int? palletSpace { get; set; }

        public decimal? loadingMeters { get; set; }

        // Opis towaru paczki - wymagany gdy produkt IC
        public string description { get; set; }

        public string shippingMark { get; set; }

        // produkt include temperature i brak danych temperatura nieużywana
        public int? temperatureMin { get; set; }

        // produkt include temperature i brak danych temperatura nieużywana
        public int? temperatureMax { get; set; }

        public int? containerNo { get; set; }

        /// <summary>
        /// Flag set alongside the dangerousGoods array.
        /// </summary>
        public bool isDangerous { get; set; }

        public DangerousGoods[] dangerousGoods { get; set; }
    }
}
