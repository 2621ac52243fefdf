/*
 * Holds one shipment with mirrored sender and recipient blocks, each storing address parts as text
 * beside separate Id strings, followed by delivery, value, cash-on-delivery and dispatch data.
 * Every member is a plain auto-property; apart from the long Id, the value types are shorts and
 * decimals, none of them nullable.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class PostIntList
    {
        /// <summary>
        /// Id is a long, matching PostIntTowar.IdList.
        /// </summary>
        public long Id { get; set; }
        public string NumerZamowienia { get; set; }
        public string NumerPaczki { get; set; }
        public string NumerTrackingu { get; set; }
        public string NadNazwa { get; set; }
        public string NadRef { get; set; }
        public string NadTelefon { get; set; }
        public string NadEmail { get; set; }
        public string NadKraj { get; set; }
        /// <summary>
        /// Obszar, Miasto, Ulica and Oddzial each have an Id string beside the name, and nothing
        /// here keeps each pair consistent.
        /// </summary>
        public string NadObszarId { get; set; }
        public string NadObszar { get; set; }
        public string NadDystrykt { get; set; }
        public string NadMiastoId { get; set; }
        public string NadMiasto { get; set; }
        public string NadUlicaId { get; set; }
        public string NadUlica { get; set; }
        public string NadUlicaTyp { get; set; }
        public string NadNumerDomu { get; set; }
        public string NadNumerLokalu { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadOddzialId { get; set; }
        public string NadOddzial { get; set; }
        public string NadOddzialNumer { get; set; }
        public string OdbNazwa { get; set; }
        /// <summary>
        /// OdbTyp has no sender counterpart; like the other shorts, it reads as 0 when unset.
        /// </summary>
        public short OdbTyp { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbEmail { get; set; }
        public string OdbKraj { get; set; }
        public string OdbObszarId { get; set; }
        public string OdbObszar { get; set; }
        public string OdbDystrykt { get; set; }
        public string OdbMiastoId { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbUlicaId { get; set; }
        public string OdbUlica { get; set; }
        public string OdbUlicaTyp { get; set; }
        public string OdbNumerDomu { get; set; }
        public string OdbNumerLokalu { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbOddzialId { get; set; }
        public string OdbOddzial { get; set; }
        public string OdbOddzialNumer { get; set; }
        public short TypDostawy { get; set; }
        public string Uwagi { get; set; }
        public decimal Waga { get; set; }
        public short Miejsc { get; set; }
        /// <summary>
        /// Wartosc and COD each carry their own currency string, so amounts in different currencies
        /// can sit on one row.
        /// </summary>
        public decimal Wartosc { get; set; }
        public string WartoscWaluta { get; set; }
        public decimal COD { get; set; }
        public string CODWaluta { get; set; }
        public short TypZwrotu { get; set; }
        public short RodzDor { get; set; }
        public string DispatchNumer { get; set; }
        public string DispatchId { get; set; }
        public string RegisterNumer { get; set; }
    }
}
