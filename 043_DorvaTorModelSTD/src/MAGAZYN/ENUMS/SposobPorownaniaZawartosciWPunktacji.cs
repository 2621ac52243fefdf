/*
 * Two comparison modes, Zawiera and Rowne; Zawiera is zero, so it is the default value.
 */
namespace DorvaTor.ModelSTD.MAGAZYN.ENUMS
{
    public enum SposobPorownaniaZawartosciWPunktacji
    {
        Zawiera = 0,
        Rowne = 1
    }
}
