/*
 * Notification targets with short Description labels; Brak is 0 with empty text, and
 * NadawcaOdbiorca's 3 equals 1 plus 2.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum RodzajPowiadomieniaFedEx
    {
        [Description("")]
        Brak = 0,
        [Description("Nad.")]
        Nadawca = 1,
        [Description("Odb.")]
        Odbiorca = 2,
        [Description("Nad. i Odb.")]
        NadawcaOdbiorca = 3
    }
}
