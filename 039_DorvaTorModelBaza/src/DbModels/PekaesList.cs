/*
 * A flat mutable record with payer, reference, recipient and sender blocks, pickup and delivery
 * windows, amounts and service switches, with no behaviour. Id is the only non-nullable field, so
 * every other value may be null, and nothing here enforces which fields are required.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class PekaesList
    {
        public int Id { get; set; }
        public string NumerLp { get; set; }
        public string Uwagi { get; set; }
        /// <summary>
        /// 1 - Dostawa
        /// <para/>
        /// 2 - Odbior
        /// <para/>
        /// 3 - Dostawa i odbior
        /// </summary>
        public short? Kategoria { get; set; }
        /// <summary>
        /// 0 - Nadawca
        /// <para/>
        /// 1 - Odbiorca
        /// <para/>
        /// 2 - Kontrahent inny
        /// </summary>
        public short? TypPlatnika { get; set; }
        /// <summary>
        /// PlatnikNumer and PlatnikNazwa are text kept next to TypPlatnika, and nothing here
        /// requires them for any particular payer type.
        /// </summary>
        public string PlatnikNumer { get; set; }
        public string PlatnikNazwa { get; set; }
        /// <summary>
        /// RefTyp and RefNumer are a pair of free strings, and nothing here restricts RefTyp to a
        /// fixed set.
        /// </summary>
        public string RefTyp { get; set; }
        public string RefNumer { get; set; }
        public string OdbiorcaNazwa { get; set; }
        public string OdbiorcaSymbol { get; set; }
        public string OdbiorcaOsKont { get; set; }
        public string OdbiorcaMiasto { get; set; }
        public string OdbiorcaKodPocztowy { get; set; }
        public string OdbiorcaKodKraju { get; set; }
        public string OdbiorcaUlica { get; set; }
        public string OdbiorcaNrDomu { get; set; }
        public string OdbiorcaNrLokalu { get; set; }
        public string OdbiorcaTelefon { get; set; }
        public string OdbiorcaEmail { get; set; }
        public string NadawcaLokalizacja { get; set; }
        public string NadawcaSymbol { get; set; }
        public string NadawcaNazwa { get; set; }
        public string NadawcaOsKontakt { get; set; }
        public string NadawcaEmail { get; set; }
        public string NadawcaTelefon { get; set; }
        public string NadawcaKodPocztowy { get; set; }
        public string NadawcaMiasto { get; set; }
        public string NadawcaUlica { get; set; }
        public string NadawcaNrDomu { get; set; }
        public string NadawcaNrLokalu { get; set; }
        /// <summary>
        /// PodjData is a nullable date, while PodjGodzOd and PodjGodzDo are strings, so the time
        /// window is text and is not parsed or compared here.
        /// </summary>
        public DateTime? PodjData { get; set; }
        public string PodjGodzOd { get; set; }
        public string PodjGodzDo { get; set; }
        /// <summary>
        /// 0 - Nie
        /// <para/>
        /// 1 - Tak
        /// </summary>
        public string PodjTerminal { get; set; }
        /// <summary>
        /// The Dor fields repeat the same split: a nullable date, with DorDataAkt, DorGodzOd,
        /// DorGodzDo and DorTeminal as plain strings.
        /// </summary>
        public DateTime? DorData { get; set; }
        public string DorDataAkt { get; set; }
        public string DorGodzOd { get; set; }
        public string DorGodzDo { get; set; }
        public string DorTeminal { get; set; }
        /// <summary>
        /// KwotaPobrania and DeklWartosc are nullable decimals, so null (not given) and 0 stay
        /// distinct, and no currency field sits beside them.
        /// </summary>
        public decimal? KwotaPobrania { get; set; }
        public decimal? DeklWartosc { get; set; }
        /// <summary>
        /// 0 - Nie
        /// <para/>
        /// 1 - Tak
        /// </summary>
        public string UslSms { get; set; }
        /// <summary>
        /// 0 - Nie
        /// <para/>
        /// 1 - Tak
        /// </summary>
        public string UslEmail { get; set; }
        /// <summary>
        /// UslWniesienie, UslWwiezienie and UslZwrotDok are strings like the documented switches
        /// around them, but they carry no stated value set.
        /// </summary>
        public string UslWniesienie { get; set; }
        public string UslWwiezienie { get; set; }
        public string UslZwrotDok { get; set; }
        /// <summary>
        /// 0 - Nie
        /// <para/>
        /// 1 - Tak
        /// </summary>
        public string InnyNadawca { get; set; }
        /// <summary>
        /// The Kont fields are separate contact text, independent of the Nadawca and Odbiorca
        /// blocks.
        /// </summary>
        public string KontOsKontakt { get; set; }
        public string KontEmail { get; set; }
        public string KontTelefon { get; set; }
        public string NadawcaKodKraju { get; set; }
    }
}
