/*
 * Same-day area: Miasto is 0, the default, and Kraj is 1.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum ObszarDoreczeniaNaDzis
    {
        Miasto = 0,
        Kraj
    }
}
