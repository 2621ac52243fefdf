/*
 * Two outcomes numbered 1 and 2; no member is 0, so an unassigned field matches neither.
 */
namespace DorvaTor.Model.Etykietator.ENUMS
{
    public enum StanPrzygotowaniaEtykietyWlasnej
    {
        Sukces = 1, 
        Blad = 2 
    }
}
