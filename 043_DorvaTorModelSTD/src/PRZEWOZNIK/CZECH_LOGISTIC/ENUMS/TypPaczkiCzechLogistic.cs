/*
 * Package types take implicit values 0 to 8; Ignorowany is pinned at 99, outside that run.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS
{
    public enum TypPaczkiCzechLogistic
    {
        Paczka,
        Paleta,
        PolPaleta,
        Office,
        Point,
        Koperta,
        Balikdobalikovny,
        Baliknapostu,
        Geispoint,
        Ignorowany = 99
    }
}
