/*
 * Holds one recognised number: the carrier method of the matching condition (Brak until set) and
 * the matched text.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.NUMERY
{
    public class RozpoznanyNumer
    {
        public RozpoznanyNumer()
        {
            MetodaPrzewoznika = MetodaEksportuEnum.Brak;
        }

        public MetodaEksportuEnum MetodaPrzewoznika { get; set; }

        public string NumerListu { get; set; }
    }
}
