/*
 * Lets a conversion continue only when the processing-error container holds no errors, so any
 * single error stops it.
 */
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.Etykietator
{
    public class ObslugaBledowKonwersji : IObslugaBledowKonwersji
    {
        public bool CzyKontynuowac(IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if(bledyPrzetwarzania.Any())return false;
            return true;
        }
    }
}
