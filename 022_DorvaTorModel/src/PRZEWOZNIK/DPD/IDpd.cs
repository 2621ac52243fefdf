/*
 * Declares saving a ListDPD with its account, errors going to the passed container, returning the
 * preparation state.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.DPD
{
    public interface IDpd
    {
        StanPrzygotowaniaListu ZapiszList(ListDPD list, KontoDPD konto,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
    }
}
