/*
 * Holds one set of values in auto-implemented get/set properties, with no logic, validation or
 * defaults of its own. Most members are strings, so any format, length or fixed wording they carry
 * is left to whoever fills them. Value-type members are wrapped in Nullable<T>, so an absent
 * number, amount or date is null rather than zero. Id alone is a plain int and reads 0 until
 * assigned.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class TbaList
    {
        public int Id { get; set; }
        public Nullable<short> Pms { get; set; }
        /// <summary>
        /// IdPms is a long, wider than the int Id, so a value above int.MaxValue (2,147,483,647)
        /// fits here but would not fit Id.
        /// </summary>
        public Nullable<long> IdPms { get; set; }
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
        /// OdbiorcaCzyFirma is a string, so nothing here limits it to two values; readers and
        /// writers must agree on the text stored.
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
        public Nullable<System.DateTime> DataNadania { get; set; }
        /// <summary>
        /// PobranieKwota and UbezpieczenieKwota are decimal, so an amount such as 12.34 keeps its
        /// exact base-10 digits. No currency member sits beside them in this class.
        /// </summary>
        public Nullable<decimal> PobranieKwota { get; set; }
        public string PobranieNrKonta { get; set; }
        /// <summary>
        /// PobranieForma, FormaPlatnosci, RodzajPrzesylki, RodzajPlatnika and the two
        /// UslugiZastrzDor members are Nullable&lt;short&gt; codes whose meaning is not set here.
        /// Any value from -32768 to 32767, or null, is accepted.
        /// </summary>
        public Nullable<short> PobranieForma { get; set; }
        public Nullable<decimal> UbezpieczenieKwota { get; set; }
        public string UbezpieczenieOpis { get; set; }
        /// <summary>
        /// The Uslugi* string members are kept as free text, and no member in this class checks or
        /// converts them.
        /// </summary>
        public string UslugiAdresPrywatny { get; set; }
        public string UslugiSiecHandlowa { get; set; }
        public string Mpk { get; set; }
        public string NumerDwp { get; set; }
        public Nullable<short> FormaPlatnosci { get; set; }
        public Nullable<short> RodzajPrzesylki { get; set; }
        public Nullable<short> UslugiZastrzDorDoGodz { get; set; }
        public Nullable<short> UslugiZastrzDorNaDzien { get; set; }
        public string UslugiPotwierdzenieDorEmail { get; set; }
        public string UslugiPotwDorSms { get; set; }
        public string UslugiSerwisSms { get; set; }
        public string UslugiPaletaNd { get; set; }
        public string UslugiZwrotDokumentow { get; set; }
        public Nullable<short> RodzajPlatnika { get; set; }
        public string Uwagi { get; set; }
    }
}
