/*
 * Declares saving a Packeta list with an error container, and fetching its label from the whole
 * list object rather than from a number.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY
{
    public interface IPacketaZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(ListPacketa list, KontoPacketa kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
        StanOdpowiedziPobraniaPliku PobierzEtykiete(ListPacketa list, KontoPacketa konto);
    }
}
