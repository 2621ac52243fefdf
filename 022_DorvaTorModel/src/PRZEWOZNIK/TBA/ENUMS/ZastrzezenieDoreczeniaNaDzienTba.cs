/*
 * Day reservation: Brak is 1 and Sobota 2; zero is unnamed.
 */
namespace DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS
{
    public enum ZastrzezenieDoreczeniaNaDzienTba
    {
        Brak = 1,
        Sobota = 2
    }
}
