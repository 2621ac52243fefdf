/*
 * Lets an operator pick one setting out of the given list.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY
{
    public interface IWyborUstawieniaPrzezOperatora
    {
        Ustawienie Wybierz(List<Ustawienie> ustawienia);
    }
}
