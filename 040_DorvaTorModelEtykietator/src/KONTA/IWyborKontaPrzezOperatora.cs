/*
 * PokazOkno takes a list of IKontoDostepowe and returns a bool; GetWybraneKonto takes no
 * arguments, so it can only answer from state the implementation keeps.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KONTA
{
    public interface IWyborKontaPrzezOperatora
    {        
        bool PokazOkno(List<IKontoDostepowe> listaKont);

        IKontoDostepowe GetWybraneKonto();
}
}
