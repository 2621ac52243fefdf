using System;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.ModelSTD.COMON
{
    /// <summary>
    /// A shipment status as reported by the carrier (or set by the program): when it happened,
    /// its symbol and description, the parcel and branch it concerns, and whether it ends the
    /// delivery.
    /// </summary>
    [Serializable]
    public class RekordStatusu
    {
        public RekordStatusu()
        {
        }

        /// <summary>
        /// DataAktualizacji is set to the moment the record is built.
        /// </summary>
        public RekordStatusu(DateTime dataStatusu, string numerPaczki, string symbolOddzialu, string opisStatusu, string symbolStatusu, bool czyKonczacy = false)
        {
            DataStatusu = dataStatusu;
            DataAktualizacji = DateTime.Now;
            NumerPaczki = numerPaczki;
            SymbolOddzialu = symbolOddzialu;
            OpisStatusu = opisStatusu;
            SymbolStatusu = symbolStatusu;
            CzyKonczacy = czyKonczacy;
        }

        /// <summary>
        /// A status of the program itself: the enum name is the symbol and its description the
        /// text.
        /// </summary>
        public RekordStatusu(DateTime dataStatusu, string numerPaczki, StatusAplikacji status)
            : this(dataStatusu, numerPaczki, string.Empty, status.GetOpisAlboWartosc(), status.ToString())
        {
        }

        public DateTime DataStatusu { get; set; }
        public DateTime DataAktualizacji { get; set; }
        public string NumerPaczki { get; set; }
        public string SymbolOddzialu { get; set; }
        public string SymbolStatusu { get; set; }
        public string OpisStatusu { get; set; }
        public bool CzyKonczacy { get; set; }

        /// <summary>
        /// One line for the user: the status date, the carrier's description and its symbol.
        /// </summary>
        public string GetInformacja()
        {
            return $"{DataStatusu:yyyy-MM-dd HH:mm} {OpisStatusu} ({SymbolStatusu})";
        }
    }
}
