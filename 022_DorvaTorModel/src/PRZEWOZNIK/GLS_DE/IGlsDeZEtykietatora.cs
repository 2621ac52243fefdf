/*
 * Contract that submits one consignment with its account and returns the result with labels,
 * collecting processing errors in the passed container.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    public interface IGlsDeZEtykietatora
    {
        StanPrzygotowaniaListuZEtykietami ZapiszList(ListGlsDe list, KontoGlsDe konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
    }
}
