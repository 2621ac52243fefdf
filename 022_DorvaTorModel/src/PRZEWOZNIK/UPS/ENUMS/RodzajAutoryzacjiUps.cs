/*
 * Authorization modes, web service or REST token; WebService is zero.
 */
namespace DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS
{
    public enum RodzajAutoryzacjiUps
    {
        WebService,
        TokenRest,
    }
}
