/*
 * Notification channel, SMS or EMAIL; SMS is 0, the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS
{
    public enum TypPowiadomieniaPekaes
    {
        SMS,
        EMAIL
    }
}
