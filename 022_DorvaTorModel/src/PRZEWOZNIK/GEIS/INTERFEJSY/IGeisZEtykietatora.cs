/*
 * Declares saving a ListGeis with the full account, errors going to the passed container, and
 * printing by waybill number, which yields a multi-file response.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;

namespace DorvaTor.Model.PRZEWOZNIK.GEIS.INTERFEJSY
{
    public interface IGeisZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(ListGeis list, KontoGeis kontoPelne,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania);

        StanOdpowiedziPobraniaPlikow Drukuj(string numerListu, KontoGeis konto);
    }
}
