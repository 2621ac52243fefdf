/*
 * Declares saving a waybill with the full account, errors going to the passed container, and
 * separately fetching its label file by an idEurohermes string and account.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES.INTERFEJSY
{
    public interface IEurohermesZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(ListEurohermes list, KontoEurohermes kontoPelne,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania);

        StanOdpowiedziPobraniaPliku PobierzEtykiete(string idEurohermes, KontoEurohermes konto);
    }
}
