/*
 * Holds one shipment with recipient, unloading and loading address blocks, dates, delivery hours
 * as text, and money and flag fields. It has no behaviour; every member is an auto-property.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class RhenusList
    {
        public int Id { get; set; }
        public string NumerLp { get; set; }
        public Nullable<int> Referencja { get; set; }
        public Nullable<System.DateTime> DataZaladunku { get; set; }
        public Nullable<System.DateTime> DataDostawy { get; set; }
        /// <summary>
        /// The delivery hours are stored as text beside nullable dates, so they are not checked as
        /// times.
        /// </summary>
        public string GodzDostawyOd { get; set; }
        public string GodzDostawyDo { get; set; }
        public string OdbiorcaNazwa { get; set; }
        public string OdbiorcaMiasto { get; set; }
        public string OdbiorcaKodPocztowy { get; set; }
        public string OdbiorcaKodKraju { get; set; }
        public string OdbiorcaUlicaNr { get; set; }
        public string OdbiorcaTelefon { get; set; }
        public string OdbiorcaEmail { get; set; }
        /// <summary>
        /// The Rozladunek block mirrors the recipient block field for field, while the Zaladunek
        /// block below has no email field.
        /// </summary>
        public string RozladunekNazwa { get; set; }
        public string RozladunekMiasto { get; set; }
        public string RozladunekKodPocztowy { get; set; }
        public string RozladunekKodKraju { get; set; }
        public string RozladunekUlicaNr { get; set; }
        public string RozladunekTelefon { get; set; }
        public string RozladunekEmail { get; set; }
        public string ZaladunekNazwa { get; set; }
        public string ZaladunekMiasto { get; set; }
        public string ZaladunekKodPocztowy { get; set; }
        public string ZaladunekKodKraju { get; set; }
        public string ZaladunekUlicaNr { get; set; }
        public string ZaladunekTelefon { get; set; }
        public string Uwagi { get; set; }
        /// <summary>
        /// KwotaPobrania and Wartosc are nullable decimals, so null and 0 differ. LiOpakZwr is a
        /// nullable short.
        /// </summary>
        public Nullable<decimal> KwotaPobrania { get; set; }
        public Nullable<decimal> Wartosc { get; set; }
        public Nullable<short> LiOpakZwr { get; set; }
        public string CzyAdr { get; set; }
        public string MonWniesienie { get; set; }
    }
}
