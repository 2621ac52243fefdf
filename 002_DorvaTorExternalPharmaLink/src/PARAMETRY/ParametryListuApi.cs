/*
 * Holds the shipment data of the JSON note. ListPharmalinkApiKonwerter fills it, and it keeps the
 * converter's encodings: amounts and dates are strings, flags are 0 or 1, and parcels are
 * counters.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK.PARAMETRY
{
    /// <summary>
    /// The shipment part of the JSON note. Property names are the wire field names, the same
    /// fields the service's XML insert names. Parcels are sent as counts per kind and weight
    /// category: ki_ cartons, li_ fridges, pi_ pallets.
    /// </summary>
    [System.Serializable]
    public class ParametryListuApi
    {
        public string numer { get; set; }

        /// <summary>
        /// Holds the integer value of the shipment's enum, not its text.
        /// </summary>
        public int wlnk { get; set; }

        public string typ { get; set; }

        public int temperatura_przewozu { get; set; }

        /// <summary>
        /// Holds a yyyy-MM-dd date, or null when no dispatch date is set.
        /// </summary>
        public string data_nadania { get; set; }

        public string godz_dost { get; set; }

        public string towar { get; set; }

        public string uwagi { get; set; }

        public string uwagi_dostawa { get; set; }

        public string uwaga_na_etykiecie_paczki { get; set; }

        public string dokumenty { get; set; }

        public string mpk { get; set; }

        public string rejestrator { get; set; }

        public string pojemniki { get; set; }

        /// <summary>
        /// Holds a two-decimal amount such as "12.50", or null when there is no cash on delivery.
        /// </summary>
        public string kwota_pobr { get; set; }

        /// <summary>
        /// Holds 1 when insurance is on and 0 otherwise.
        /// </summary>
        public int ubezpieczenie { get; set; }

        public string wartosc { get; set; }

        public int zwrot_dok { get; set; }

        /// <summary>
        /// Holds 0 unless document return is on.
        /// </summary>
        public int ilosc_dok { get; set; }

        public string pre_email { get; set; }

        public string pre_sms { get; set; }

        public string godz_dost_email { get; set; }

        public string email_status { get; set; }

        public string email_potw_wpl { get; set; }

        public int palzw { get; set; }

        public int paleu { get; set; }

        public int pin_potwierdzenie { get; set; }

        public string pin_telefon { get; set; }

        public string pin_mail { get; set; }

        /// <summary>
        /// Holds the summed parcel weights as a two-decimal string.
        /// </summary>
        public string waga { get; set; }

        /// <summary>
        /// Carton counters also count documents. Categories 4 and higher, and negative ones, fall
        /// into ki_4.
        /// </summary>
        public int ki_0 { get; set; }

        public int ki_1 { get; set; }

        public int ki_2 { get; set; }

        public int ki_3 { get; set; }

        public int ki_4 { get; set; }

        /// <summary>
        /// Fridge counters start at 1 because category 0 is counted in li_1.
        /// </summary>
        public int li_1 { get; set; }

        public int li_2 { get; set; }

        public int li_3 { get; set; }

        public int li_4 { get; set; }

        /// <summary>
        /// Pallet counters also count half pallets, with the same category split as cartons.
        /// </summary>
        public int pi_0 { get; set; }

        public int pi_1 { get; set; }

        public int pi_2 { get; set; }

        public int pi_3 { get; set; }

        public int pi_4 { get; set; }
    }
}
