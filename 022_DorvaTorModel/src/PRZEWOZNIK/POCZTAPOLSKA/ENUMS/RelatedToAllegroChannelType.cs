/*
 * Channels 0 to 5; the explicit 4 and 5 continue the implicit run unbroken.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum RelatedToAllegroChannelType
    {
        Nieznany = 0,
        WebApi,
        Ms,
        RestApi,
        ALLEGROLOKALNIE = 4,
        ALLEGROMAJKELETEMPOST = 5
    }
}
