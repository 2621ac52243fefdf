/*
 * Holds values in auto-implemented get/set properties, with no logic, checks or defaults. Nearly
 * all members are strings. Pobranie, CenaNetto, CenaTax and CenaBrutto are Nullable<decimal> and
 * PobranieForma is Nullable<short>, so unset numbers are null. Id is the only plain int and reads
 * 0 until assigned.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class UpsList
    {
        public int Id { get; set; }
        public string NumerLp { get; set; }
        /// <summary>
        /// WylWalidAdr, ZwrotDok, DorWSob, ApNotify, QvException and QvDelivery are strings, so
        /// whatever text is stored is kept as it is. Nothing here limits them to fixed values.
        /// </summary>
        public string WylWalidAdr { get; set; }
        public string Opis { get; set; }
        public string Referencja1 { get; set; }
        public string Referencja2 { get; set; }
        public string KodUslugi { get; set; }
        public string NadNumer { get; set; }
        public string NadEmail { get; set; }
        public string NadTelefon { get; set; }
        public string NadNazwa { get; set; }
        public string NadNazwisko { get; set; }
        /// <summary>
        /// The Nad* address is split over NadAdrLinia1 to NadAdrLinia3 plus separate Kraj,
        /// KodPoczt, Miasto and Stan strings. The Odb* group repeats this layout, and the class
        /// neither joins nor checks the parts.
        /// </summary>
        public string NadAdrLinia1 { get; set; }
        public string NadAdrLinia2 { get; set; }
        public string NadAdrLinia3 { get; set; }
        public string NadAdrKraj { get; set; }
        public string NadAdrKodPoczt { get; set; }
        public string NadAdrMiasto { get; set; }
        public string NadAdrStan { get; set; }
        public string OdbEmail { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbNazwa { get; set; }
        public string OdbNazwisko { get; set; }
        public string OdbAdrLinia1 { get; set; }
        public string OdbAdrLinia2 { get; set; }
        public string OdbAdrLinia3 { get; set; }
        public string OdbAdrKraj { get; set; }
        public string OdbAdrKodPoczt { get; set; }
        public string OdbAdrMiasto { get; set; }
        public string OdbAdrStan { get; set; }
        /// <summary>
        /// Pobranie keeps its currency in the separate PobranieWaluta string, so the amount alone
        /// does not say which currency it is in.
        /// </summary>
        public Nullable<decimal> Pobranie { get; set; }
        public string PobranieWaluta { get; set; }
        public Nullable<short> PobranieForma { get; set; }
        public string ZwrotDok { get; set; }
        public string DorWSob { get; set; }
        public string ApId { get; set; }
        public string ApNazwa { get; set; }
        public string ApAdres1 { get; set; }
        public string ApAdres2 { get; set; }
        public string ApAdres3 { get; set; }
        public string ApMiasto { get; set; }
        public string ApKodPocztowy { get; set; }
        public string ApKraj { get; set; }
        public string ApNotify { get; set; }
        public string ApNotifyEmail { get; set; }
        public string ApNotifyText { get; set; }
        public string QvException { get; set; }
        public string QvExceptionEmail { get; set; }
        public string QvDelivery { get; set; }
        public string QvDeliveryEmail { get; set; }
        /// <summary>
        /// CenaNetto and CenaBrutto each have their own currency string, while CenaTax has none.
        /// The class does not compute any of the three from the others.
        /// </summary>
        public Nullable<decimal> CenaNetto { get; set; }
        public string CenaNettoWaluta { get; set; }
        public Nullable<decimal> CenaTax { get; set; }
        public Nullable<decimal> CenaBrutto { get; set; }
        public string CenaBruttoWaluta { get; set; }
    }
}
