/*
 * Serializable request payload that groups the sender, recipient and payer addresses with the
 * waybill parameters.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK.PARAMETRY;

namespace DorvaTor.External.PharmaLink.KONWERTERY
{
    [System.Serializable]
    internal class ListApi
    {
        /// <summary>
        /// All four parts are created up front, so callers can set nested fields directly without
        /// allocating the objects first.
        /// </summary>
        public ListApi()
        {
            nadawca = new AdresApi();
            odbiorca = new AdresApi();
            platnik = new AdresApi();
            list_przewozowy = new ParametryListuApi();
        }

        public AdresApi nadawca { get; set; }

        public AdresApi odbiorca { get; set; }

        public AdresApi platnik { get; set; }

        public ParametryListuApi list_przewozowy { get; set; }
    }
}
