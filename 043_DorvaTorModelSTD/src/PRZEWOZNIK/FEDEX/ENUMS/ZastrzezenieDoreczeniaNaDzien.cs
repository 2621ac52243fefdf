/*
 * Brak is 1 and Sobota is 2; an unset zero matches neither.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum ZastrzezenieDoreczeniaNaDzien
    {
        //nie ustawione
        Brak = 1,
        Sobota = 2
    }
}
