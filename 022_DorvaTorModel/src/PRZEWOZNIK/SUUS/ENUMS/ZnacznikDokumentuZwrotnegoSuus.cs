/*
 * Return document markers: Brak or the codes DZ and DT.
 */
namespace DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS
{
    public enum ZnacznikDokumentuZwrotnegoSuus
    {
        Brak,
        DZ,
        DT
    }
}
