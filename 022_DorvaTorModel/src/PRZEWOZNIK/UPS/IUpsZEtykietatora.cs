/*
 * Declares saving a list with a full account and an error container, returning its state with
 * labels.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    public interface IUpsZEtykietatora
    {
        StanPrzygotowaniaListuZEtykietami ZapiszList(ListUps list, KontoUps kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
    }
}
