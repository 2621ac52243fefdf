/*
 * Forwards a shipment to a new WebTruckerService built for the given account; its result already
 * carries the label files.
 */
using DorvaTor.External.InPost.WebTrucker;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoInPostWebTruckerBezView : IWebTruckerZEtykietatora
    {
        public COMON.StanPrzygotowaniaListuZEtykietami ZapiszList(ListInPost list, KontoInPsot konto)
        {
            return (new WebTruckerService(konto)).ZapiszList(list);
        }
    }
}
