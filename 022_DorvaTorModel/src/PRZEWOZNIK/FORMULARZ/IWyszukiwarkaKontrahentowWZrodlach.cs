/*
 * Declares a bool search, a source count, and conversion to an untyped object per export method.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.FORMULARZ
{
    public interface IWyszukiwarkaKontrahentowWZrodlach
    {
        bool Wyszukaj();

        object KonwertujNaMetode(MetodaEksportuEnum metoda);

        int LiczbaZrodel { get; }
    }
}
