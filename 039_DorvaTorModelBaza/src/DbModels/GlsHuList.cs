/*
 * Holds one shipment record: contents, package count, a cash-on-delivery amount with currency and
 * reference, a pickup date, matching sender and recipient blocks, a run of optional services and
 * two trailing codes. Each service is a string field, often followed by the phone, email, person,
 * amount, date or point it needs. The class stores them side by side and does not check that a
 * chosen service has its companion filled.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class GlsHuList
    {
        /// <summary>
        /// Id is a long, while IdGls at the end is a separate nullable int.
        /// </summary>
        public long Id { get; set; }
        public string Zawartosc { get; set; }
        public int? LiPaczek { get; set; }
        public string Referencja { get; set; }
        public decimal? CodKwota { get; set; }
        public string CodWaluta { get; set; }
        public string CodReferencja { get; set; }
        /// <summary>
        /// CzyDataPod is a string that sits next to the nullable DataPodjecia, so the flag and the
        /// date can disagree, and nothing here reconciles them.
        /// </summary>
        public string CzyDataPod { get; set; }
        public DateTime? DataPodjecia { get; set; }

        public string NadNazwa { get; set; }
        public string NadOsKont { get; set; }
        public string NadEmail { get; set; }
        public string NadTelefon { get; set; }
        public string NadUlica { get; set; }
        public string NadNrDom { get; set; }
        public string NadNrDomInfo { get; set; }
        public string NadMiasto { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadKodKraju { get; set; }

        public string OdbNazwa { get; set; }
        public string OdbOsKont { get; set; }
        public string OdbEmail { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbUlica { get; set; }
        public string OdbNrDom { get; set; }
        public string OdbNrDomInfo { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbKodKraju { get; set; }

        #region Dodatkowe uslugi
        // Feedback via sms or email
        public string UslFds { get; set; }
        public string UslFdsEmail { get; set; }
        // SMS to receiver before delivery
        public string UslSm2 { get; set; }
        public string UslSm2Telefon { get; set; }
        // Guaranted 24h delivery
        public string Usl24h { get; set; }
        public string UslAos { get; set; }
        public string UslAosOsoba { get; set; }
        // Copy of delivery confirmation
        public string UslCs1 { get; set; }
        public string UslCs1Telefon { get; set; }
        // Delivery on specified date
        public string UslDds { get; set; }
        /// <summary>
        /// UslDdsData and the UslSds window below are nullable DateTime values, and nothing here
        /// checks that UslSdsFrom comes before UslSdsTo.
        /// </summary>
        public DateTime? UslDdsData { get; set; }
        public string UslDpv { get; set; }
        public decimal? UslDpvKwota { get; set; }
        public string UslFss { get; set; }
        public string UslFssTelefon { get; set; }
        // Insurance
        public string UslIns { get; set; }
        /// <summary>
        /// The insured amount is a nullable decimal, so null and 0 are distinct. UslDpvKwota above
        /// follows the same rule.
        /// </summary>
        public decimal? UslInsKwota { get; set; }
        // Delivery on specified ParcelShop
        public string UslPsd { get; set; }
        public string UslPsdPunkt { get; set; }
        // Cash on pick up
        public string UslPss { get; set; }
        // Saturday delivery
        public string UslSat { get; set; }
        public string UslSbs { get; set; }
        // Delivery in specified time
        public string UslSds { get; set; }
        public DateTime? UslSdsFrom { get; set; }
        public DateTime? UslSdsTo { get; set; }
        // SMS to receiver during delivery
        public string UslSm1 { get; set; }
        public string UslSm1Text { get; set; }
        public string UslSm1Telefon { get; set; }
        public string UslSzl { get; set; }
        public string UslSzlNumer { get; set; }
        // Delivery 09:00
        public string UslT09 { get; set; }
        // Delivery 10:00
        public string UslT10 { get; set; }
        // Delivery 12:00
        public string UslT12 { get; set; }
        // Guaranted Service
        public string UslTgs { get; set; }
        public string UslXs { get; set; }
        #endregion

        /// <summary>
        /// Kraj is a nullable short code and IdGls a nullable int, so both read null on a new
        /// object.
        /// </summary>
        public short? Kraj { get; set; }
        public int? IdGls { get; set; }
    }
}
