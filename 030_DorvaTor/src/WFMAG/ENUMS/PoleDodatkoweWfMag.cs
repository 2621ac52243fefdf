/*
 * Additional field selector in which Pole1–Pole10 equal their number, and Brak (0), the default,
 * selects none.
 */
namespace DorvaTor.WFMAG.ENUMS
{
    public enum PoleDodatkoweWfMag
    {
        Brak = 0,
        Pole1 = 1, 
        Pole2 = 2, 
        Pole3 = 3, 
        Pole4 = 4, 
        Pole5 = 5, 
        Pole6 = 6, 
        Pole7 = 7, 
        Pole8 = 8, 
        Pole9 = 9, 
        Pole10 = 10,
    }
}
