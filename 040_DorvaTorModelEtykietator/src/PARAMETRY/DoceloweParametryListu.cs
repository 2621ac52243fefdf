/*
 * Abstract base holding the target export method, carrier delivery method code and carrier account
 * GUID that derived target parameter classes share.
 */
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public abstract class DoceloweParametryListu
    {
        public MetodaEksportuEnum DocelowaMetodaEksportu { get; set; }
        public string IdSposobuDostawyPrzewoznika { get; set; }
        public string DoceloweGuidKontaPrzewoznika { get; set; }
    }
}
