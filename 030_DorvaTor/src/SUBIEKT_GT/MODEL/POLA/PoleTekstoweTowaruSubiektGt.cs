/*
 * Product text field selector: tw_Pole1–8 take 0–7 and pwd_Tekst01–10 take 8–17, so pwd_Tekst n
 * has the value n + 7; for example, pwd_Tekst03 = 10.
 */
namespace DorvaTor.SUBIEKT_GT.MODEL.POLA
{
    public enum PoleTekstoweTowaruSubiektGt
    {
        tw_Pole1 = 0,
        tw_Pole2 = 1,
        tw_Pole3 = 2,
        tw_Pole4 = 3,
        tw_Pole5 = 4,
        tw_Pole6 = 5,
        tw_Pole7 = 6,
        tw_Pole8 = 7, 
        pwd_Tekst01 = 8,
        pwd_Tekst02 = 9,
        pwd_Tekst03 = 10,
        pwd_Tekst04 = 11,
        pwd_Tekst05 = 12,
        pwd_Tekst06 = 13,
        pwd_Tekst07 = 14,
        pwd_Tekst08 = 15,
        pwd_Tekst09 = 16,
        pwd_Tekst10 = 17,
        
    }
}
