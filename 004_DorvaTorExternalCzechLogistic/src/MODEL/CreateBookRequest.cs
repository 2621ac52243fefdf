/*
 * Body for creating a book, filled by BookKonwerter.CreateRequest with the country enum name, the
 * comment text and the posting date.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class CreateBookRequest
    {
        /// <summary>
        /// Country key
        /// </summary>
        public string countryCode { get; set; }

        public string comments { get; set; }

        //format yyyy-mm-dd
        public string postingDate { get; set; }
    }
}
