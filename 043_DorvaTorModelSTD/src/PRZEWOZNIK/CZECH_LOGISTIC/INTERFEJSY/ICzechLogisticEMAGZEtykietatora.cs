/*
 * Declares saving an EMag-variant list with a full account and an error container, and fetching
 * its label by list number.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY
{
    public interface ICzechLogisticEMagZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(ListCzechLogisticEMag list, KontoCzechLogistic kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
        StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu, KontoCzechLogistic kontoPelne);
    }
}
