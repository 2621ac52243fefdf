/*
 * Full book with its parcels as the API returns it; BookKonwerter treats isOpen 1 as open and null
 * parcels as none.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class BookFullInfo
    {
        public string nr { get; set; }

        public string countryCode { get; set; }

        public string postingDate { get; set; }

        public int isOpen { get; set; }

        public string comments { get; set; }

        public ParcelInfo[] parcels { get; set; }
    }
}
