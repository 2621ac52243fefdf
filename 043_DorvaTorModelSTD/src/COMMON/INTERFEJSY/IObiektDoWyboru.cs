/*
 * Contract for any type exposing a settable NazwaWyswietlana string.
 */
namespace DorvaTor.ModelSTD.COMMON.INTERFEJSY
{
    public interface IObiektDoWyboru
    {
        string NazwaWyswietlana { get; set; }
    }
}
