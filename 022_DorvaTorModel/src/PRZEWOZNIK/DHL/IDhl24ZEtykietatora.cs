/*
 * Declares saving a Dhl24 waybill with a full account, collecting errors into the passed container
 * and returning the preparation state with label.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;

namespace DorvaTor.Model.PRZEWOZNIK.DHL
{
    public interface IDhl24ZEtykietatora
    {
        StanPrzygotowaniaListuZEtykieta ZapiszList(ListDhl24 list, KontoDhl24 kontoPelne,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
    }
}
