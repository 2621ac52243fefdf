/*
 * Recipient kind for notifications; Do is 0, the default, and Dw is 1.
 */
namespace DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS
{
    public enum TypAdresata
    {
        Do=0,//  - docelowy
        Dw  //- dodatkowy
    }
}
