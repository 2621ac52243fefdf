/*
 * Contract that inspects an IBledyPrzetwarzaniaKontener and returns a single bool verdict.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.INTERFEJSY
{
    public interface IObslugaBledowKonwersji
    {
        bool CzyKontynuowac(IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
    }
}
