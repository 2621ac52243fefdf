/*
 * Holds a shipment record with Nadawca and Odbiorca groups, each with company, surname, country
 * code, postal code, one address line, city, phone and email. It adds three free reference strings
 * and service options. Most options are strings; OdbiorWlasny and ZastrzDor are nullable shorts,
 * and the two amounts are nullable decimals.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class DpdList
    {
        public int Id { get; set; }
        public string NumerLp { get; set; }
        public string IdDpd { get; set; }
        /// <summary>
        /// NadawcaFid is a nullable int, the only numeric field in the Nadawca group.
        /// </summary>
        public int? NadawcaFid { get; set; }
        public string NadawcaFirma { get; set; }
        public string NadawcaNazwisko { get; set; }
        public string NadawcaKodKraju { get; set; }
        public string NadawcaKodPocztowy { get; set; }
        public string NadawcaAdres { get; set; }
        public string NadawcaMiasto { get; set; }
        public string NadawcaTelefon { get; set; }
        public string NadawcaEmail { get; set; }
        public string Ref1 { get; set; }
        public string Ref2 { get; set; }
        public string Ref3 { get; set; }
        public string OdbiorcaFirma { get; set; }
        public string OdbiorcaNazwisko { get; set; }
        public string OdbiorcaKodKraju { get; set; }
        public string OdbiorcaKodPocztowy { get; set; }
        public string OdbiorcaAdres { get; set; }
        public string OdbiorcaMiasto { get; set; }
        public string OdbiorcaEmail { get; set; }
        public string OdbiorcaTelefon { get; set; }
        public short? OdbiorWlasny { get; set; }
        public string DoRakWlasnych { get; set; }
        public string ZwrotDokumentow { get; set; }
        public string DorOsFiz { get; set; }
        public string PaczkaDox { get; set; }
        public decimal? KwotaPobrania { get; set; }
        public decimal? KwotaUbezpieczenia { get; set; }
        public string Wniesienie { get; set; }
        public string PrzesZwrotnaCud { get; set; }
        public string DorWSobote { get; set; }
        /// <summary>
        /// ZastrzDor is a nullable short while ZastrzDorGodz is a string, so the time is not parsed
        /// or checked here.
        /// </summary>
        public short? ZastrzDor { get; set; }
        public string ZastrzDorGodz { get; set; }
        public string PunktPudo { get; set; }
        public string UslPaleta { get; set; }
    }
}
