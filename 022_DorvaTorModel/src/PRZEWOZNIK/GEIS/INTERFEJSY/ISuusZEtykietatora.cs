/*
 * Contract that submits a consignment with a full account, gathering problems in an error
 * container, and later fetches its file by consignment number.
 */
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.GEIS.INTERFEJSY
{
    public interface ISuusZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(ListSuus list, KontoSuus kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);

        StanOdpowiedziPobraniaPliku Drukuj(string numerListu, KontoSuus konto);
    }
}
