/*
 * Holds a flat shipment record whose many option fields are strings or nullable shorts, leaving
 * their allowed values to the code that reads and writes them. The Nadawca, Odbiorca and Platnik
 * groups each keep their own contact fields. Only the Odbiorca group splits its address into
 * street, house and unit numbers. Every field except Id is nullable or a reference, so a new
 * instance has nothing set beyond Id's 0.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class DeltaList
    {
        public int Id { get; set; }
        /// <summary>
        /// Pms and IdPms are both nullable, so either can be present without the other.
        /// </summary>
        public short? Pms { get; set; }
        public long? IdPms { get; set; }
        public string NumerPms { get; set; }
        public string NazwaBazy { get; set; }
        public string NumerLp { get; set; }
        public string NumerExt { get; set; }
        public string NadawcaNumer { get; set; }
        public string NadawcaImie { get; set; }
        public string NadawcaNazwisko { get; set; }
        public string NadawcaNazwa { get; set; }
        public string NadawcaEmail { get; set; }
        public string NadawcaTelefon { get; set; }
        public string OdbiorcaNumer { get; set; }
        public string OdbiorcaNrExt { get; set; }
        public string OdbiorcaNazwa { get; set; }
        /// <summary>
        /// OdbiorcaCzyFirma is a string flag, and nothing here ties it to whether the Nip or the
        /// Imie/Nazwisko fields are filled.
        /// </summary>
        public string OdbiorcaCzyFirma { get; set; }
        public string OdbiorcaNip { get; set; }
        public string OdbiorcaImie { get; set; }
        public string OdbiorcaNazwisko { get; set; }
        public string OdbiorcaMiasto { get; set; }
        public string OdbiorcaKodPocztowy { get; set; }
        public string OdbiorcaKodKraju { get; set; }
        public string OdbiorcaUlica { get; set; }
        public string OdbiorcaNumerDomu { get; set; }
        public string OdbiorcaNrLokalu { get; set; }
        public string OdbiorcaTelKontaktowy { get; set; }
        public string OdbiorcaEmailKontaktowy { get; set; }
        public string PlatnikNumer { get; set; }
        public string PlatnikTelKontaktowy { get; set; }
        public string PodpisNadawcy { get; set; }
        public string NumerKuriera { get; set; }
        public DateTime? DataNadania { get; set; }
        /// <summary>
        /// PobranieKwota, PobranieNrKonta and PobranieForma are independent nullable values, so
        /// this class accepts a stored amount with no account.
        /// </summary>
        public decimal? PobranieKwota { get; set; }
        public string PobranieNrKonta { get; set; }
        public short? PobranieForma { get; set; }
        public decimal? UbezpieczenieKwota { get; set; }
        public string UbezpieczenieOpis { get; set; }
        public string UslugiAdresPrywatny { get; set; }
        public string UslugiSiecHandlowa { get; set; }
        public string Mpk { get; set; }
        public short? FormaPlatnosci { get; set; }
        public short? RodzajPrzesylki { get; set; }
        /// <summary>
        /// UslugiZastrzDorDoGodz and UslugiZastrzDorNaDzien are nullable shorts, so each holds null
        /// or a value from -32768 to 32767.
        /// </summary>
        public short? UslugiZastrzDorDoGodz { get; set; }
        public short? UslugiZastrzDorNaDzien { get; set; }
        public string UslugiPotwierdzenieDorEmail { get; set; }
        public string UslugiZwrotDokumentow { get; set; }
        public short? RodzajPlatnika { get; set; }
        public string Uwagi { get; set; }
        public string UslugiZwrotKopiListu { get; set; }
        public string UslugiPotwNadEmail { get; set; }
    }
}
