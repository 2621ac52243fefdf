/*
 * Wide flat record of public get/set properties, keyed by a long Id, with no behaviour of its own.
 * The Nad, Platnik and Odb groups each hold thirteen parallel fields: Numer, Lokalizacja,
 * NrPaletowy, Nazwa1, Nazwa2, Kontakt, Nip, Email, Telefon, Ulica, Miasto, KodPocztowy and
 * KodKraju. In the Odb group the Nip field is named OdpNip, so a name-based mapping has to use
 * that name. The Usl properties are mostly string flags with optional count, type, reference or
 * contact fields beside them. Nothing checks that a flag and its companions agree.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SchenkerList
    {
        public long Id { get; set; }
        public short? TypProduktu { get; set; }
        /// <summary>
        /// Both ends of this window are DateTime? and can be null independently. Nothing enforces
        /// OdbiorDataOd &lt;= OdbiorDataDo.
        /// </summary>
        public DateTime? OdbiorDataOd { get; set; }
        public DateTime? OdbiorDataDo { get; set; }
        /// <summary>
        /// DoreczenieData is a string while the Od/Do pair below are DateTime?, so this one is not
        /// parsed and can hold any text.
        /// </summary>
        public string DoreczenieData { get; set; }
        public DateTime? DoreczenieDataOd { get; set; }
        public DateTime? DoreczenieDataDo { get; set; }
        public string Komentarz { get; set; }
        public string InstrukcjeDor { get; set; }
        public string NadNumer { get; set; }
        public string NadLokalizacja { get; set; }
        public string NadNrPaletowy { get; set; }
        public string NadNazwa1 { get; set; }
        public string NadNazwa2 { get; set; }
        public string NadKontakt { get; set; }
        public string NadNip { get; set; }
        public string NadEmail { get; set; }
        public string NadTelefon { get; set; }
        public string NadUlica { get; set; }
        public string NadMiasto { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadKodKraju { get; set; }
        /// <summary>
        /// The Platnik group repeats the Nad fields one for one.
        /// </summary>
        public string PlatnikNumer { get; set; }
        public string PlatnikLokalizacja { get; set; }
        public string PlatnikNrPaletowy { get; set; }
        public string PlatnikNazwa1 { get; set; }
        public string PlatnikNazwa2 { get; set; }
        public string PlatnikKontakt { get; set; }
        public string PlatnikNip { get; set; }
        public string PlatnikEmail { get; set; }
        public string PlatnikTelefon { get; set; }
        public string PlatnikUlica { get; set; }
        public string PlatnikMiasto { get; set; }
        public string PlatnikKodPocztowy { get; set; }
        public string PlatnikKodKraju { get; set; }
        /// <summary>
        /// The Odb group repeats the same thirteen fields, with OdpNip in place of Nip.
        /// </summary>
        public string OdbNumer { get; set; }
        public string OdbLokalizacja { get; set; }
        public string OdbNrPaletowy { get; set; }
        public string OdbNazwa1 { get; set; }
        public string OdbNazwa2 { get; set; }
        public string OdbKontakt { get; set; }
        public string OdpNip { get; set; }
        public string OdbEmail { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbUlica { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbKodKraju { get; set; }
        public string UslWniesienie { get; set; }
        public string UslWyladunek { get; set; }
        public string UslObrotPalet { get; set; }
        /// <summary>
        /// Counts beside flags, such as this one and UslDokZwrotneLi, are short? and hold at most
        /// 32767.
        /// </summary>
        public short? UslObrotPaletLi { get; set; }
        /// <summary>
        /// UslPobranie is the only decimal among the Usl fields. Null means no amount, which is not
        /// the same as 0.
        /// </summary>
        public decimal? UslPobranie { get; set; }
        public string UslAwizacjaSiec { get; set; }
        public string UslScedKoszt { get; set; }
        public string UslDokZwrotne { get; set; }
        public short? UslDokZwrotneLi { get; set; }
        public string UslDokZwrotneTyp { get; set; }
        public string UslDokZwrotneRef { get; set; }
        public string UslDost10 { get; set; }
        public string UslDostDzien { get; set; }
        public string UslDost13 { get; set; }
        public string UslDostUzg { get; set; }
        public string UslDostPo16 { get; set; }
        public string UslDost10Premium { get; set; }
        public string UslDost13Premium { get; set; }
        public string UslSysPalet11 { get; set; }
        public string UslPolecOdb { get; set; }
        /// <summary>
        /// The UslAwiz properties come in pairs: a flag string followed by its address or phone
        /// string, for example UslAwizOdbSms with UslAwizOdbSmsTel. Each half of a pair is set
        /// independently.
        /// </summary>
        public string UslAwizOdbEmail { get; set; }
        public string UslAwizOdbEmailAdres { get; set; }
        public string UslAwizOdbSms { get; set; }
        public string UslAwizOdbSmsTel { get; set; }
        public string UslAwizOdbTel { get; set; }
        public string UslAwizOdbTelTel { get; set; }
        public string UslAwizNadEmail { get; set; }
        public string UslAwizNadEmailAdres { get; set; }
        public string UslAwizNadSms { get; set; }
        public string UslAwizNadSmsTel { get; set; }
        public string UslAwizNadTel { get; set; }
        public string UslAwizNadTelTel { get; set; }
        public string UslOdbDnZlec { get; set; }
        public string UslOdbDzien { get; set; }
        public string UslOdbPoranek { get; set; }
        public string UslOdbPopol { get; set; }
        public string UslDostPoranek { get; set; }
        public string UslDostPopol { get; set; }
        public string UslOdbWinda { get; set; }
        public string UslDostWinda { get; set; }
        /// <summary>
        /// B24TOdbior and B24TDostawa are plain strings, stored as assigned.
        /// </summary>
        public string B24TOdbior { get; set; }
        public string B24TDostawa { get; set; }
        public string UslDokZwrotOryg { get; set; }
        /// <summary>
        /// UsDokZwrotOrygLi is int? while UslDokZwrotneLi above is short?, so the two accept
        /// different ranges: 40000 fits here but not there.
        /// </summary>
        public int? UsDokZwrotOrygLi { get; set; }
        public string UslDokZwrotOrygTyp { get; set; }
        public string UslDokZwrotOrygRef { get; set; }
    }
}
