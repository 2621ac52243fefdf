/*
 * Custom text fields pwd_Tekst01–10 take the values 0–9, one below the number in the name; leading
 * zeros are plain decimal in C#, so 08 is eight.
 */
namespace DorvaTor.SUBIEKT_GT.MODEL
{
    public enum PolaTekstoweSubiektGt
    {
        pwd_Tekst01 = 0, 
        pwd_Tekst02 = 01, 
        pwd_Tekst03 = 02, 
        pwd_Tekst04 = 03, 
        pwd_Tekst05 = 04, 
        pwd_Tekst06 = 05, 
        pwd_Tekst07 = 06, 
        pwd_Tekst08 = 07, 
        pwd_Tekst09 = 08, 
        pwd_Tekst10 = 09,
    }
}
