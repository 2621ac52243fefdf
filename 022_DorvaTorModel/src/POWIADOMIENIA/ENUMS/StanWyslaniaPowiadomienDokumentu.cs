/*
 * Notification sending state of a document: Brak = 0 is the default, then not sent and sent.
 */
using System.ComponentModel;

namespace DorvaTor.Model.POWIADOMIENIA.ENUMS
{
    public enum StanWyslaniaPowiadomienDokumentu
    {
        [Description("Brak")]
        Brak = 0,
        [Description("Nie wysłane")]
        NieWyslane = 1,
        [Description("Wysłane")]
        Wyslane = 2
    }
}
