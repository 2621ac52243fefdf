/*
 * Delivery place kinds with fixed explicit numbers that are not consecutive.
 */
namespace DorvaTor.Model.SubiektNexo.ENUMS
{
    public enum TypMiejscaDostawy
    {
        Brak = 0,

        Domyslne = 1,

        Zamawiajacego = 8,

        Odbiorcy = 16,

        Nabywca = 32,

        WpisanyNaDokumencie = 64,
    }
}
