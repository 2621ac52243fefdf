/*
 * Turns model insurance into the service type, or into null when there is none.
 */
namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal static class UbezpieczenieTypeKonwerter
    {
        public static ENadawcaService.ubezpieczenieType Konwertuj(Model.PRZEWOZNIK.POCZTAPOLSKA.UbezpieczenieType ubezpieczenie)
        {
            if (ubezpieczenie == null) return null;
            // A zero amount is treated as no insurance, so null is returned and the caller's
            // insurance field stays empty.
            if (ubezpieczenie.kwota == 0) return null;
            // The amount is multiplied by 100, so 250 becomes 25000.
            return new ENadawcaService.ubezpieczenieType()
            {
                rodzaj = RodzajUbezpieczeniaTypeKonwerter.Konwertuj(ubezpieczenie.rodzaj),
                kwota = ubezpieczenie.kwota * 100
            };
        }
    }
}
