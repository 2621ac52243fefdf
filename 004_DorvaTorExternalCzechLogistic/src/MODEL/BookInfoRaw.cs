/*
 * Book summary without parcels, as listed in FilterBookResponse; isOpen is a short here, and only
 * 1 means open.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class BookInfoRaw
    {
        public string nr { get; set; }

        public string countryCode { get; set; }

        public string postingDate { get; set; }

        public short isOpen { get; set; }

        public string comments { get; set; }
    }
}
