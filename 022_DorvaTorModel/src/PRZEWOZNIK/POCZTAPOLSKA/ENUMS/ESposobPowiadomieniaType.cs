/*
 * Notification method: none, SMS or e-mail, valued 0, 1 and 2.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum ESposobPowiadomieniaType
    {
        Brak = 0,
        SMS = 1,
        EMAIL = 2
    }
}
