/*
 * Holds one shipment record: export and channel codes, notes, a pickup date, sender and recipient
 * addresses, and many service options. Most options are strings. Many are followed by a phone,
 * email, amount or currency field that belongs with them, but nothing checks that the companion
 * field is filled when the option is set.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class GeisList
    {
        /// <summary>
        /// Id is an int, the same type as GeisPaczka.IdList.
        /// </summary>
        public int Id { get; set; }
        public string NumerLp { get; set; }
        /// <summary>
        /// MetodaEksportu and KanalDystr are non-nullable shorts. A new object reports 0 for both,
        /// so an unset value cannot be told apart from a chosen 0.
        /// </summary>
        public short MetodaEksportu { get; set; }
        /// <summary>
        /// Guid is kept as a string rather than a System.Guid, so its format is not checked here.
        /// </summary>
        public string Guid { get; set; }
        public short KanalDystr { get; set; }
        public string UwagaOdb { get; set; }
        public string UwagaKierowca { get; set; }
        public string NrZewn { get; set; }
        public string Referencja { get; set; }
        /// <summary>
        /// DataOdbioru is a non-nullable DateTime, so an unset value shows up as DateTime.MinValue
        /// rather than null, unlike the nullable dates in the other list classes.
        /// </summary>
        public DateTime DataOdbioru { get; set; }
        public string NadInny { get; set; }
        public string NadNazwa { get; set; }
        public string NadNazwa2 { get; set; }
        public string NadAdrUlica { get; set; }
        public string NadAdrKrajKod { get; set; }
        public string NadAdrKodPoczt { get; set; }
        public string NadAdrMiasto { get; set; }
        public string OdbNazwa { get; set; }
        public string OdbNazwa2 { get; set; }
        public string OdbAdrUlica { get; set; }
        public string OdbAdrKrajKod { get; set; }
        public string OdbAdrKodPoczt { get; set; }
        public string OdbAdrMiasto { get; set; }
        public string OdbConNazwa { get; set; }
        public string OdbConEmail { get; set; }
        public string OdbConTel { get; set; }
        public string UslSkanPod { get; set; }
        public string UslSkanPodEmail { get; set; }
        public string UslPotwDost { get; set; }
        public string UslPotwDostEmail { get; set; }
        public string UslAdresB2c { get; set; }
        public string UslAdresB2cTel { get; set; }
        /// <summary>
        /// Cash-on-delivery and insurance amounts are nullable decimals, with their currencies in
        /// separate strings. An amount of 100 with a null currency is therefore possible, and the
        /// code reading it has to handle that.
        /// </summary>
        public decimal? UslPobrKwota { get; set; }
        public string UslPobrWaluta { get; set; }
        public string UslPobrIdent { get; set; }
        public string UslPobrKonto { get; set; }
        public string UslPobrBic { get; set; }
        public string UslPobrEkspres { get; set; }
        public decimal? UslUbezpKwota { get; set; }
        public string UslUbezpWaluta { get; set; }
        public string UslAvizoDostTel { get; set; }
        public string UslAvizoDostTelNr { get; set; }
        public string UslAvizoDostSms { get; set; }
        public string UslAvizoDostSmsNr { get; set; }
        public string UslAvizoUszk { get; set; }
        public string UslAvizoUszkEmail { get; set; }
        public string UslAvizoOpoz { get; set; }
        public string UslAvizoOpuzEmail { get; set; }
        public string KodPktOdb { get; set; }
        public string UslGwarDost { get; set; }
        public string UslGwarDostEmail { get; set; }
        public string UslDostDo12 { get; set; }
        /// <summary>
        /// From here on each option is its own string. Only UslPho, UslHds and UslHdp have a
        /// matching phone field.
        /// </summary>
        public string UslVdl { get; set; }
        public string UslB2p { get; set; }
        public string UslB2s { get; set; }
        public string UslDgr { get; set; }
        public string UslDpc { get; set; }
        public string UslDtr { get; set; }
        public string UslEdl { get; set; }
        public string UslEma { get; set; }
        public string UslExw { get; set; }
        public string UslFix { get; set; }
        public string UslIns { get; set; }
        public string UslOso { get; set; }
        public string UslPho { get; set; }
        public string UslPhoTel { get; set; }
        public string UslRco { get; set; }
        public string UslRdl { get; set; }
        public string UslVip { get; set; }
        public string UslVsm { get; set; }
        public string UslHds { get; set; }
        public string UslHdsTel { get; set; }
        public string UslHdp { get; set; }
        public string UslHdpTel { get; set; }
    }
}
