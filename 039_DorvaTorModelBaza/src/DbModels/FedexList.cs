/*
 * Holds one shipment record with sender, recipient and payer fields, several dates,
 * cash-on-delivery and insurance amounts, and a long run of service options. Most options are
 * strings or nullable shorts rather than bools, so the object accepts any value and does no
 * checking of its own. The nullable DateTime fields stay null until set, unlike a plain DateTime,
 * which would default to DateTime.MinValue.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class FedexList
    {
        /// <summary>
        /// Id is an int, the same type as FedexPaczka.ListId.
        /// </summary>
        public int Id { get; set; }
        public string NumerLp { get; set; }
        public string NumerExt { get; set; }
        public string NadawcaNumer { get; set; }
        public string OdbiorcaNumer { get; set; }
        public string OdbiorcaNrExt { get; set; }
        public string OdbiorcaNazwa { get; set; }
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
        /// Amounts are nullable decimals, so null means no amount was stored, and code reading them
        /// must treat that differently from 0.
        /// </summary>
        public decimal? PobranieKwota { get; set; }
        public string PobranieNrKonta { get; set; }
        public decimal? UbezpieczenieKwota { get; set; }
        public string UbezpieczenieOpis { get; set; }
        public string UslugiAdresPrywatny { get; set; }
        public string UslugiSiecHandlowa { get; set; }
        public string UslugiZwrotPalet { get; set; }
        public string UslugiDorDoRakWlasnych { get; set; }
        /// <summary>
        /// UslugiIloscPaletEp and UslugiIloscPaletEu are nullable shorts, so their counts cannot
        /// exceed 32767.
        /// </summary>
        public short? UslugiIloscPaletEp { get; set; }
        public short? PobranieForma { get; set; }
        public short? UslugiIloscPaletEu { get; set; }
        public string Uwagi { get; set; }
        public string Mpk { get; set; }
        public DateTime? DataImportu { get; set; }
        public DateTime? DataEksportu { get; set; }
        public DateTime? DataZamkniecia { get; set; }
        public string NumerDwp { get; set; }
        public short? FormaPlatnosci { get; set; }
        public short? RodzajPrzesylki { get; set; }
        /// <summary>
        /// These three service values are nullable shorts, not DateTime values. This class keeps
        /// only the raw numbers and does not read them as times or days.
        /// </summary>
        public short? UslugiZastrzDorNaGodz { get; set; }
        public short? UslugiZastrzDorDoGodz { get; set; }
        public short? UslugiZastrzDorNaDzien { get; set; }
        public string UslugiPotwierdzenieDorEmail { get; set; }
        public string UslugiPotwierdzenieNadEmail { get; set; }
        public string UslugiZwrotDokumentow { get; set; }
        public string UslugiZwrotKopiListu { get; set; }
        public string NadawcaImie { get; set; }
        public string NadawcaNazwisko { get; set; }
        public string NadawcaNazwa { get; set; }
        public string NadawcaEmail { get; set; }
        public string NadawcaTelefon { get; set; }
        /// <summary>
        /// RodzajPlatnika joins FormaPlatnosci and RodzajPrzesylki as nullable short codes whose
        /// meanings are not defined in this class.
        /// </summary>
        public short? RodzajPlatnika { get; set; }
        public string NumerDokumentuZrodlowego { get; set; }
        public string NumerPms { get; set; }
        public string UslugiPakietZwrotny { get; set; }
        public string UslugiWniesienie { get; set; }
        public string UslugiZniesNad { get; set; }
        public string UslugiZniesOdb { get; set; }
        public string UslugiTelefon { get; set; }
        public short? UslugiSms { get; set; }
        public short? UslugiEmail { get; set; }
        public string UslugiZaladunek { get; set; }
        public string UslugiRozladunek { get; set; }
    }
}
