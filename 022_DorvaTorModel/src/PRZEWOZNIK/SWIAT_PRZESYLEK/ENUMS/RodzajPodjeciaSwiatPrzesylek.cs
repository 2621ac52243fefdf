/*
 * Pickup modes: none, with pickup, or under contract; Brak is zero.
 */
namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS
{
    public enum RodzajPodjeciaSwiatPrzesylek
    {
        Brak,
        ZPodjeciem,
        ZUmowy
    }
}
