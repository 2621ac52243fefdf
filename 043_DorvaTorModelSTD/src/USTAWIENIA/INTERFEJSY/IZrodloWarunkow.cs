/*
 * Creates a new condition for an expected attribute kind, or a new condition group;
 * IDefinicjeGrupWarunkow and IZrodloWarunkowWyboruKonta both build on it.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;

namespace DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY
{
    public interface IZrodloWarunkow
    {
        IAtrybutWarunkowy UtworzNowyWarunek(RodzajAtrybutu oczekiwanyRodzajAtrybutu);
        IGrupaWarunkow UtworzNowaGrupe();
    }
}
