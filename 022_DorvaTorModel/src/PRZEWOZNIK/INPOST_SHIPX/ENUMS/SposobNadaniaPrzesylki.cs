/*
 * How a shipment is handed over, each option carrying display text in a Description attribute;
 * OdbiorPrzezKuriera is 0, the default.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS
{
    public enum SposobNadaniaPrzesylki
    {
        [Description("Odbiór przez Kuriera")] OdbiorPrzezKuriera,
        [Description("Nadanie w Paczkomacie")] NadanieWPaczkomacie,
        [Description("Nadanie w POK")] NadanieWPok,
        [Description("Nadanie w Oddziale")] NadanieWOddziele,
        [Description("Nadanie w POP")] NadanieWPop
    };
}
