using System.ComponentModel;

namespace DorvaTor.SELLO.ENUMS
{
    /// <summary>
    /// Sello's address type (adr__Address.adr_Type), with the numbers the queries of SelloService use.
    /// </summary>
    public enum TypAdresuSello
    {
        [Description("Główny")]
        Glowny = 1,
        [Description("Do wysyłki")]
        DoWysylki = 2,
        [Description("Zamawiającego")]
        Zamawiajacego = 3,
        [Description("Punkt odbioru")]
        PunktOdbioru = 4,
    }
}
