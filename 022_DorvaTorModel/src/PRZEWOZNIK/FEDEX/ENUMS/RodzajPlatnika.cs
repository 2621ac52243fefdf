/*
 * Payer kinds Nadawca, Odbiorca and Trzeci as 1 to 3; 0 is not defined.
 */
namespace DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum RodzajPlatnika 
    {
        Nadawca=1, Odbiorca = 2, Trzeci = 3
    }
}
