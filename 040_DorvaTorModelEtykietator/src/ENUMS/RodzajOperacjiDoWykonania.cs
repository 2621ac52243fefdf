/*
 * Four operation kinds; Brak is 0, so default(RodzajOperacjiDoWykonania) reads as Brak.
 */
namespace DorvaTor.Model.Etykietator.ENUMS
{
    public enum RodzajOperacjiDoWykonania
    {
        Brak = 0,        
        List = 1,
        EtykietaWlasna = 2,
        AnulowanieListu = 3
    }
}
