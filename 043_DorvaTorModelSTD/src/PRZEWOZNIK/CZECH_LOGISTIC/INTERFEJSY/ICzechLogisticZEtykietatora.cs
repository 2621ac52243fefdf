/*
 * Declares saving a Czech Logistic list with a full account and an error container, and fetching a
 * label by list number, the same shape as the EMag variant.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY
{
    public interface ICzechLogisticZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(ListCzechLogistic list, KontoCzechLogistic kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
        StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu, KontoCzechLogistic kontoPelne);
    }
}
