/*
 * Contract that submits a consignment with a full account and returns the result with its labels,
 * taking no error container.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST
{
    public interface IWebTruckerZEtykietatora
    {
        StanPrzygotowaniaListuZEtykietami ZapiszList(ListInPost list, KontoInPsot kontoPelne);
    }
}
