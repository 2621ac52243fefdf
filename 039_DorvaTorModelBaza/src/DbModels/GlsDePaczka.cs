namespace DorvaTor.Model.Baza.DbModels
{
    public class GlsDePaczka
    {
        /// <summary>
        /// Keys here are longs, unlike the int keys of the other GLS tables.
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Non-nullable, so 0 is stored if the list is not set.
        /// </summary>
        public long IdList { get; set; }
        /// <summary>
        /// Non-nullable, so every parcel row needs a history Id, or 0 is stored.
        /// </summary>
        public long IdHistorii { get; set; }
        public decimal? Waga { get; set; }
        public string Referencje { get; set; }
        public string Uwagi { get; set; }
        public string TrackId { get; set; }
        public string Location { get; set; }
        public short? Typ { get; set; }
        public string NumerPaczki { get; set; }
        #region UslugaExtra
        // Pobranie
        public decimal? Pobranie { get; set; }
        public string PobranieRef { get; set; }
        // Dostawa do punktow sprzedarzy detalicznej
        public string DorSklepDirect { get; set; }
        public string DorParcelshop { get; set; }
        public string ParcelshopId { get; set; }
        // Ubezpieczenie
        public decimal? Ubezpieczenie { get; set; }
        // Dostawa gwarantowana 24h
        public string Guarante24 { get; set; }
        // Usluga FlexDelivery
        public string FlexDelivery { get; set; }
        // Zielona dostawa
        public string ThinkGreen { get; set; }
        // Zwrot dokumentow zakupu
        public string DocReturn { get; set; }
        // Zwrot pisemnego potwierdzenia dostawy
        public string Proof { get; set; }
        // Doprowadzenie na wskazany adres
        public string PrivateDelivery { get; set; }
        // Odbior przesylki spod wskazanego adresu odbiorcy
        public string ExWork { get; set; }
        // Dodatkowa wymiana opakowania
        public string Exchange { get; set; }
        // Express i na czas
        public short? Express { get; set; }
        /// <summary>
        /// The hour is kept as text next to the Express short code, so its format is not checked by
        /// the type.
        /// </summary>
        public string ExpressHour { get; set; }
        #endregion
    }
}
