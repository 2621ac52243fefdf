using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    /// <summary>
    /// Obiekt paczki zwracany przez API
    /// </summary>
    [Serializable]
    public class ParcelInfo
    {
        /// <summary>
        /// Zewnętrzny numer paczki, unikalny w całej firmie (CID)
        /// </summary>
        public string externalNr { get; set; }

        /// <summary>
        /// Numer listu przewozowego
        /// </summary>
        public string trackingNr { get; set; }

        /// <summary>
        /// Wewnętrzny numer paczki nadany przez CL
        /// </summary>
        public string internalNr { get; set; }

        /// <summary>
        /// Courier name. carrierCode holds its symbol.
        /// </summary>
        public string carrier { get; set; }

        /// <summary>
        /// Symbol kuriera wykonującego przesyłkę
        /// </summary>
        public string carrierCode { get; set; }

        /// <summary>
        /// Link do trackingu przesyłki
        /// </summary>
        public string trackingLink { get; set; }
    }
}
