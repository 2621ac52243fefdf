/*
 * Adds a destination printer to the list target parameters and takes the export method and
 * delivery code from a carrier mapping.
 */
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public class DoceloweParametry : DoceloweParametryListu
    {
        public string DocelowaDrukarka { get; set; }

        public void UstawMetodeUsluge(MapowaniePrzewoznika mapowanie)
        {
            DocelowaMetodaEksportu = mapowanie.Metoda;
            // A mapping with no delivery method gives an empty code rather than null.
            IdSposobuDostawyPrzewoznika = mapowanie.SposobDostawy?.Kod ?? string.Empty;
        }
    }
}
