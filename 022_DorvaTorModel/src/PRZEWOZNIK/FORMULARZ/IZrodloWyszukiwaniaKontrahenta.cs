/*
 * One named contractor source with the same Wyszukaj and KonwertujNaMetode pair as the
 * multi-source search.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.FORMULARZ
{
    public interface IZrodloWyszukiwaniaKontrahenta
    {
        string Nazwa { get;}

        bool Wyszukaj();

        object KonwertujNaMetode(MetodaEksportuEnum metoda);
    }
}
