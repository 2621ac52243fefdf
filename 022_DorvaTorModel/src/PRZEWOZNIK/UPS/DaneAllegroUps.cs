/*
 * Returns idTransakcji with every hyphen removed, so "12-34" gives "1234"; a null id gives an
 * empty string.
 */
namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    public class DaneAllegroUps
    {
        public static string GetReferencja(string idTransakcji, string idSprzedajacego)
        {
            return idTransakcji?.Replace("-", "") ?? string.Empty;
        }
    }
}
