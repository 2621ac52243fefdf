/*
 * Brak is 3, while the zero default is DoRakWlasnych.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum UslugaDoreczenia
    {
        DoRakWlasnych = 0,
        DoOsobyPrywatnej = 1,
        DoSieciHandlowej = 2,
        Brak = 3
    }
}
