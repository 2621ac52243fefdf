/*
 * Notification channels start at 1, so a zero value matches neither member.
 */
namespace DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS
{
    public enum RodzajPowiadomienia
    {
        Email = 1,
        Sms
    }
}
