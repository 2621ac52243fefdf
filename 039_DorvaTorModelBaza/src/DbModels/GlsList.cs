/*
 * Holds one shipment record with references, sender and recipient address fields, a
 * cash-on-delivery amount and currency, and service options kept as strings. Id is an int, while
 * IdPoczekalni and IdPrzygotowanego are nullable longs, so a record can carry either link, both,
 * or neither.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class GlsList
    {
        /// <summary>
        /// Id is an int, the same type as GlsPaczka.ListId.
        /// </summary>
        public int Id { get; set; }
        public string NumerLp { get; set; }
        public long? IdPoczekalni { get; set; }
        public long? IdPrzygotowanego { get; set; }
        public string Referencja { get; set; }
        public string Uwagi { get; set; }
        public string Mpk { get; set; }
        // Nadawca
        public string NadawcaNazwa1 { get; set; }
        public string NadawcaNazwa2 { get; set; }
        public string NadawcaNazwa3 { get; set; }
        public string NadawcaKodKraju { get; set; }
        public string NadawcaKodPocztowy { get; set; }
        public string NadawcaMiasto { get; set; }
        public string NadawcaUlica { get; set; }
        // Odbiorca
        public string OdbiorcaNazwa1 { get; set; }
        public string OdbiorcaNazwa2 { get; set; }
        public string OdbiorcaNazwa3 { get; set; }
        public string OdbiorcaKodKraju { get; set; }
        public string OdbiorcaKodPocztowy { get; set; }
        public string OdbiorcaMiasto { get; set; }
        public string OdbiorcaUlica { get; set; }
        public string OdbiorcaTelefon { get; set; }
        public string OdbiorcaOsKontakt { get; set; }
        // Pobranie
        public decimal? KwotaPobrania { get; set; }
        public string WalutaPobrania { get; set; }
        public string PlaciOdbiorca { get; set; }
        public string ZwrotDokumentow { get; set; }
        public string PotwDostawy { get; set; }
        public string DorDo10 { get; set; }
        public string DorDo12 { get; set; }
        public string DostWSobote { get; set; }
        public string OdbiorWlasny { get; set; }
        public string ExcZwrotna { get; set; }
        public string SerwisWewnetrzny { get; set; }
        public string NadawcaTelefon { get; set; }
        public string NadawcaKontakt { get; set; }
        public string PickShip { get; set; }
        public string PickReturn { get; set; }
        public string Exchange { get; set; }
        /// <summary>
        /// SHOP_DELIVERY_PUNKT is a separate string from SHOP_DELIVERY, so the option and its point
        /// can be set independently.
        /// </summary>
        public string SHOP_DELIVERY { get; set; }
        public string SHOP_DELIVERY_PUNKT { get; set; }
    }
}
