/*
 * Declares saving a RekordListuFedEx with the full account into a preparation state, errors going
 * to the passed container, and fetching a label file by waybill number.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;

namespace DorvaTor.Model.PRZEWOZNIK.FEDEX
{
    public interface IFedexZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(RekordListuFedEx list, KontoFedEx kontoPelne,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania);

        StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu, KontoFedEx konto);
    }
}
